namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService")]
    public class errorCode : object, System.ComponentModel.INotifyPropertyChanged {

        private string cODEField;

        private errorCodeDesc[] eRRORCODEDESCField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
                this.RaisePropertyChanged("CODE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ERRORCODEDESC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public errorCodeDesc[] ERRORCODEDESC {
            get {
                return this.eRRORCODEDESCField;
            }
            set {
                this.eRRORCODEDESCField = value;
                this.RaisePropertyChanged("ERRORCODEDESC");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService")]
    public class errorCodeDesc : object, System.ComponentModel.INotifyPropertyChanged {

        private string dESCRIPTIONField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService")]
    public class errorCodeListServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private errorCode[] eRRORCODELISTField;

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ERRORCODE", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public errorCode[] ERRORCODELIST {
            get {
                return this.eRRORCODELISTField;
            }
            set {
                this.eRRORCODELISTField = value;
                this.RaisePropertyChanged("ERRORCODELIST");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService")]
    public class errorCodeListServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {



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
    public partial class getErrorCodeListRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.errorCodeListServiceRequest ErrorCodeListServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getErrorCodeListResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.errorCodeListServiceResponse ErrorCodeListServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ErrorCodeListServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.ErrorCodeListService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.ErrorCodeListService {

        public ErrorCodeListServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.getErrorCodeListResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.ErrorCodeListService.getErrorCodeList(PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.getErrorCodeListRequest request) {
            return base.Channel.getErrorCodeList(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.getErrorCodeListResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.ErrorCodeListService.getErrorCodeListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.getErrorCodeListRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.getErrorCodeList(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.getErrorCodeListResponse> getErrorCodeListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.errorCodeListServiceRequest ErrorCodeListServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.getErrorCodeListRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.getErrorCodeListRequest();
            inValue.ErrorCodeListServiceRequest = ErrorCodeListServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList.ErrorCodeListService)(this)).getErrorCodeListAsync(inValue);
        }
    }
}
