namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CountryListService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CountryListService")]
    public class country : object, System.ComponentModel.INotifyPropertyChanged {

        private string cOUNTRYCODEField;

        private string cOUNTRYNAMEField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string COUNTRYCODE {
            get {
                return this.cOUNTRYCODEField;
            }
            set {
                this.cOUNTRYCODEField = value;
                this.RaisePropertyChanged("COUNTRYCODE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string COUNTRYNAME {
            get {
                return this.cOUNTRYNAMEField;
            }
            set {
                this.cOUNTRYNAMEField = value;
                this.RaisePropertyChanged("COUNTRYNAME");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CountryListService")]
    public class countryListServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private country[] cOUNTRYLISTField;

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("COUNTRY", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public country[] COUNTRYLIST {
            get {
                return this.cOUNTRYLISTField;
            }
            set {
                this.cOUNTRYLISTField = value;
                this.RaisePropertyChanged("COUNTRYLIST");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/CountryListService")]
    public class countryListServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {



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
    public partial class getCountryListRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/CountryListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.countryListServiceRequest CountryListServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getCountryListResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/CountryListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.countryListServiceResponse CountryListServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CountryListServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.CountryListService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.CountryListService {

        public CountryListServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.getCountryListResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.CountryListService.getCountryList(PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.getCountryListRequest request) {
            return base.Channel.getCountryList(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.getCountryListResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.CountryListService.getCountryListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.getCountryListRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.getCountryList(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.getCountryListResponse> getCountryListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.countryListServiceRequest CountryListServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.getCountryListRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.getCountryListRequest();
            inValue.CountryListServiceRequest = CountryListServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.CountryListService)(this)).getCountryListAsync(inValue);
        }
    }
}
