namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchDetailService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchDetailService")]
    public class productResponse : object, System.ComponentModel.INotifyPropertyChanged {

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchDetailService")]
    public class acceptDispatchNotificationServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private string dISPATCHNOTIFICATIONIDField;

        private string fROMGLNField;

        private string tOGLNField;

        private System.DateTime nOTIFICATIONDATEField;

        private productResponse[] pRODUCTLISTField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string DISPATCHNOTIFICATIONID {
            get {
                return this.dISPATCHNOTIFICATIONIDField;
            }
            set {
                this.dISPATCHNOTIFICATIONIDField = value;
                this.RaisePropertyChanged("DISPATCHNOTIFICATIONID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string FROMGLN {
            get {
                return this.fROMGLNField;
            }
            set {
                this.fROMGLNField = value;
                this.RaisePropertyChanged("FROMGLN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string TOGLN {
            get {
                return this.tOGLNField;
            }
            set {
                this.tOGLNField = value;
                this.RaisePropertyChanged("TOGLN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public System.DateTime NOTIFICATIONDATE {
            get {
                return this.nOTIFICATIONDATEField;
            }
            set {
                this.nOTIFICATIONDATEField = value;
                this.RaisePropertyChanged("NOTIFICATIONDATE");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchDetailService")]
    public class dispatchDetailServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private string dISPATCHNOTIFICATIONIDField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string DISPATCHNOTIFICATIONID {
            get {
                return this.dISPATCHNOTIFICATIONIDField;
            }
            set {
                this.dISPATCHNOTIFICATIONIDField = value;
                this.RaisePropertyChanged("DISPATCHNOTIFICATIONID");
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
    public partial class notifyAcceptRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchDetailService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.dispatchDetailServiceRequest DispatchDetailServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyAcceptResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchDetailService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.acceptDispatchNotificationServiceResponse AcceptDispatchNotificationServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DispatchDetailServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.DispatchDetailService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.DispatchDetailService {

        public DispatchDetailServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.notifyAcceptResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.DispatchDetailService.notifyAccept(PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.notifyAcceptRequest request) {
            return base.Channel.notifyAccept(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.notifyAcceptResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.DispatchDetailService.notifyAcceptAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.notifyAcceptRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.notifyAccept(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.notifyAcceptResponse> notifyAcceptAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.dispatchDetailServiceRequest DispatchDetailServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.notifyAcceptRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.notifyAcceptRequest();
            inValue.DispatchDetailServiceRequest = DispatchDetailServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails.DispatchDetailService)(this)).notifyAcceptAsync(inValue);
        }
    }
}
