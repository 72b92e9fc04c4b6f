namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService")]
    public class faultBean : object, System.ComponentModel.INotifyPropertyChanged {

        private string fCField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string FC {
            get {
                return this.fCField;
            }
            set {
                this.fCField = value;
                this.RaisePropertyChanged("FC");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService")]
    public class product : object, System.ComponentModel.INotifyPropertyChanged {

        private string gTINField;

        private string sNField;

        private string bNField;

        private System.DateTime xDField;

        private bool xDFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GTIN {
            get {
                return this.gTINField;
            }
            set {
                this.gTINField = value;
                this.RaisePropertyChanged("GTIN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string SN {
            get {
                return this.sNField;
            }
            set {
                this.sNField = value;
                this.RaisePropertyChanged("SN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string BN {
            get {
                return this.bNField;
            }
            set {
                this.bNField = value;
                this.RaisePropertyChanged("BN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=3)]
        public System.DateTime XD {
            get {
                return this.xDField;
            }
            set {
                this.xDField = value;
                this.RaisePropertyChanged("XD");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XDSpecified {
            get {
                return this.xDFieldSpecified;
            }
            set {
                this.xDFieldSpecified = value;
                this.RaisePropertyChanged("XDSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService")]
    public class productResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private string gTINField;

        private string sNField;

        private string bNField;

        private System.DateTime xDField;

        private string gLN1Field;

        private string gLN2Field;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GTIN {
            get {
                return this.gTINField;
            }
            set {
                this.gTINField = value;
                this.RaisePropertyChanged("GTIN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string SN {
            get {
                return this.sNField;
            }
            set {
                this.sNField = value;
                this.RaisePropertyChanged("SN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string BN {
            get {
                return this.bNField;
            }
            set {
                this.bNField = value;
                this.RaisePropertyChanged("BN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=3)]
        public System.DateTime XD {
            get {
                return this.xDField;
            }
            set {
                this.xDField = value;
                this.RaisePropertyChanged("XD");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string GLN1 {
            get {
                return this.gLN1Field;
            }
            set {
                this.gLN1Field = value;
                this.RaisePropertyChanged("GLN1");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string GLN2 {
            get {
                return this.gLN2Field;
            }
            set {
                this.gLN2Field = value;
                this.RaisePropertyChanged("GLN2");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService")]
    public class checkStatusServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private string nOTIFICATIONIDField;

        private productResponse[] pRODUCTLISTField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string NOTIFICATIONID {
            get {
                return this.nOTIFICATIONIDField;
            }
            set {
                this.nOTIFICATIONIDField = value;
                this.RaisePropertyChanged("NOTIFICATIONID");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public productResponse[] PRODUCTLIST {
            get {
                return this.pRODUCTLISTField;
            }
            set {
                this.pRODUCTLISTField = value;
                this.RaisePropertyChanged("PRODUCTLIST");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService")]
    public class checkStatusServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private product[] pRODUCTLISTField;

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public product[] PRODUCTLIST {
            get {
                return this.pRODUCTLISTField;
            }
            set {
                this.pRODUCTLISTField = value;
                this.RaisePropertyChanged("PRODUCTLIST");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyCheckStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.checkStatusServiceRequest CheckStatusServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyCheckStatusResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.checkStatusServiceResponse CheckStatusServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CheckStatusServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.CheckStatusService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.CheckStatusService {

        public CheckStatusServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.notifyCheckStatusResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.CheckStatusService.notifyCheckStatus(PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.notifyCheckStatusRequest request) {
            return base.Channel.notifyCheckStatus(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.notifyCheckStatusResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.CheckStatusService.notifyCheckStatusAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.notifyCheckStatusRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.notifyCheckStatus(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.notifyCheckStatusResponse> notifyCheckStatusAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.checkStatusServiceRequest CheckStatusServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.notifyCheckStatusRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.notifyCheckStatusRequest();
            inValue.CheckStatusServiceRequest = CheckStatusServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.CheckStatusService)(this)).notifyCheckStatusAsync(inValue);
        }
    }
}
