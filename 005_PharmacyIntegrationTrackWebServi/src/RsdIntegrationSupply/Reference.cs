namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyService")]
    public class snResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private string rCField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string RC {
            get {
                return this.rCField;
            }
            set {
                this.rCField = value;
                this.RaisePropertyChanged("RC");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyService")]
    public class supplyServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private string nOTIFICATIONIDField;

        private snResponse[] sNRESPONSELISTField;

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
        [System.Xml.Serialization.XmlArrayItemAttribute("SNRESPONSE", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public snResponse[] SNRESPONSELIST {
            get {
                return this.sNRESPONSELISTField;
            }
            set {
                this.sNRESPONSELISTField = value;
                this.RaisePropertyChanged("SNRESPONSELIST");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyService")]
    public class supplyServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private string gTINField;

        private string bNField;

        private System.DateTime xDField;

        private System.DateTime mDField;

        private string[] sNREQUESTLISTField;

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
        public string BN {
            get {
                return this.bNField;
            }
            set {
                this.bNField = value;
                this.RaisePropertyChanged("BN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=2)]
        public System.DateTime XD {
            get {
                return this.xDField;
            }
            set {
                this.xDField = value;
                this.RaisePropertyChanged("XD");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=3)]
        public System.DateTime MD {
            get {
                return this.mDField;
            }
            set {
                this.mDField = value;
                this.RaisePropertyChanged("MD");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] SNREQUESTLIST {
            get {
                return this.sNREQUESTLISTField;
            }
            set {
                this.sNREQUESTLISTField = value;
                this.RaisePropertyChanged("SNREQUESTLIST");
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
    public partial class notifySupplyRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.supplyServiceRequest SupplyServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifySupplyResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.supplyServiceResponse SupplyServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SupplyServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.SupplyService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.SupplyService {

        public SupplyServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.notifySupplyResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.SupplyService.notifySupply(PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.notifySupplyRequest request) {
            return base.Channel.notifySupply(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.notifySupplyResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.SupplyService.notifySupplyAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.notifySupplyRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.notifySupply(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.notifySupplyResponse> notifySupplyAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.supplyServiceRequest SupplyServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.notifySupplyRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.notifySupplyRequest();
            inValue.SupplyServiceRequest = SupplyServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply.SupplyService)(this)).notifySupplyAsync(inValue);
        }
    }
}
