namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DrugListService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DrugListService")]
    public class drug : object, System.ComponentModel.INotifyPropertyChanged {

        private string gTINField;

        private string dRUGNAMEField;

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
        public string DRUGNAME {
            get {
                return this.dRUGNAMEField;
            }
            set {
                this.dRUGNAMEField = value;
                this.RaisePropertyChanged("DRUGNAME");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DrugListService")]
    public class drugListServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private drug[] dRUGLISTField;

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DRUG", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public drug[] DRUGLIST {
            get {
                return this.dRUGLISTField;
            }
            set {
                this.dRUGLISTField = value;
                this.RaisePropertyChanged("DRUGLIST");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/DrugListService")]
    public class drugListServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private string dRUGSTATUSField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string DRUGSTATUS {
            get {
                return this.dRUGSTATUSField;
            }
            set {
                this.dRUGSTATUSField = value;
                this.RaisePropertyChanged("DRUGSTATUS");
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
    public partial class getDrugListRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/DrugListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.drugListServiceRequest DrugListServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDrugListResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/DrugListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.drugListServiceResponse DrugListServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DrugListServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.DrugListService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.DrugListService {

        public DrugListServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.getDrugListResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.DrugListService.getDrugList(PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.getDrugListRequest request) {
            return base.Channel.getDrugList(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.getDrugListResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.DrugListService.getDrugListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.getDrugListRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.getDrugList(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.getDrugListResponse> getDrugListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.drugListServiceRequest DrugListServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.getDrugListRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.getDrugListRequest();
            inValue.DrugListServiceRequest = DrugListServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList.DrugListService)(this)).getDrugListAsync(inValue);
        }
    }
}
