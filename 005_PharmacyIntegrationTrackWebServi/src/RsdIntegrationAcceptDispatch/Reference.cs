namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptDispatchService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptDispatchService")]
    public class productResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private string gTINField;

        private string sNField;

        private string bNField;

        private System.DateTime xDField;

        private bool xDFieldSpecified;

        private string rCField;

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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptDispatchService")]
    public class acceptDispatchServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptDispatchService")]
    public class acceptDispatchServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AcceptDispatchServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.AcceptDispatchService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.AcceptDispatchService {

        public AcceptDispatchServiceClient() {
        }

        public AcceptDispatchServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public AcceptDispatchServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public AcceptDispatchServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public AcceptDispatchServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.AcceptDispatchService.notifyAccept(PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptRequest request) {
            return base.Channel.notifyAccept(request);
        }

        public PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.acceptDispatchServiceResponse notifyAccept(PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.acceptDispatchServiceRequest AcceptDispatchServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptRequest();
            inValue.AcceptDispatchServiceRequest = AcceptDispatchServiceRequest;
            PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptResponse retVal = ((PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.AcceptDispatchService)(this)).notifyAccept(inValue);
            return retVal.AcceptDispatchServiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.AcceptDispatchService.notifyAcceptAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.notifyAccept(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptResponse> notifyAcceptAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.acceptDispatchServiceRequest AcceptDispatchServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.notifyAcceptRequest();
            inValue.AcceptDispatchServiceRequest = AcceptDispatchServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.AcceptDispatchService)(this)).notifyAcceptAsync(inValue);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyAcceptRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptDispatchService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.acceptDispatchServiceRequest AcceptDispatchServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyAcceptResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptDispatchService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch.acceptDispatchServiceResponse AcceptDispatchServiceResponse;
    }
}
