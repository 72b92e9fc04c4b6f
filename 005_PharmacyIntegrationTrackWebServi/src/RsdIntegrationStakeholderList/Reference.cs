namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/StakeholderListService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/StakeholderListService")]
    public class stakeholder : object, System.ComponentModel.INotifyPropertyChanged {

        private string gLNField;

        private string sTAKEHOLDERNAMEField;

        private string cITYNAMEField;

        private string aDDRESSField;

        private bool iSACTIVEField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GLN {
            get {
                return this.gLNField;
            }
            set {
                this.gLNField = value;
                this.RaisePropertyChanged("GLN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string STAKEHOLDERNAME {
            get {
                return this.sTAKEHOLDERNAMEField;
            }
            set {
                this.sTAKEHOLDERNAMEField = value;
                this.RaisePropertyChanged("STAKEHOLDERNAME");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string CITYNAME {
            get {
                return this.cITYNAMEField;
            }
            set {
                this.cITYNAMEField = value;
                this.RaisePropertyChanged("CITYNAME");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string ADDRESS {
            get {
                return this.aDDRESSField;
            }
            set {
                this.aDDRESSField = value;
                this.RaisePropertyChanged("ADDRESS");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public bool ISACTIVE {
            get {
                return this.iSACTIVEField;
            }
            set {
                this.iSACTIVEField = value;
                this.RaisePropertyChanged("ISACTIVE");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/StakeholderListService")]
    public class stakeholderListServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private stakeholder[] sTAKEHOLDERLISTField;

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("STAKEHOLDER", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public stakeholder[] STAKEHOLDERLIST {
            get {
                return this.sTAKEHOLDERLISTField;
            }
            set {
                this.sTAKEHOLDERLISTField = value;
                this.RaisePropertyChanged("STAKEHOLDERLIST");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/StakeholderListService")]
    public class stakeholderListServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private string cITYIDField;

        private string sTAKEHOLDERTYPEField;

        private bool gETALLField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string CITYID {
            get {
                return this.cITYIDField;
            }
            set {
                this.cITYIDField = value;
                this.RaisePropertyChanged("CITYID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string STAKEHOLDERTYPE {
            get {
                return this.sTAKEHOLDERTYPEField;
            }
            set {
                this.sTAKEHOLDERTYPEField = value;
                this.RaisePropertyChanged("STAKEHOLDERTYPE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public bool GETALL {
            get {
                return this.gETALLField;
            }
            set {
                this.gETALLField = value;
                this.RaisePropertyChanged("GETALL");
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
    public partial class getStakeholderListRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/StakeholderListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.stakeholderListServiceRequest StakeholderListServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getStakeholderListResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/StakeholderListService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.stakeholderListServiceResponse StakeholderListServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StakeholderListServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.StakeholderListService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.StakeholderListService {

        public StakeholderListServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.getStakeholderListResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.StakeholderListService.getStakeholderList(PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.getStakeholderListRequest request) {
            return base.Channel.getStakeholderList(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.getStakeholderListResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.StakeholderListService.getStakeholderListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.getStakeholderListRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.getStakeholderList(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.getStakeholderListResponse> getStakeholderListAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.stakeholderListServiceRequest StakeholderListServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.getStakeholderListRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.getStakeholderListRequest();
            inValue.StakeholderListServiceRequest = StakeholderListServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList.StakeholderListService)(this)).getStakeholderListAsync(inValue);
        }
    }
}
