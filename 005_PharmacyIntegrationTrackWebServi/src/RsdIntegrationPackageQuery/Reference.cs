namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageQueryService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageQueryService")]
    public class transferDetail : object, System.ComponentModel.INotifyPropertyChanged {

        private long tRANSFERIDField;

        private string fROMGLNField;

        private string tOGLNField;

        private string mD5CHECKSUMField;

        private System.DateTime sENDDATEField;

        private System.DateTime fIRSTTRANSFERDATEField;

        private System.DateTime lASTTRANSFERDATEField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long TRANSFERID {
            get {
                return this.tRANSFERIDField;
            }
            set {
                this.tRANSFERIDField = value;
                this.RaisePropertyChanged("TRANSFERID");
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
        public string MD5CHECKSUM {
            get {
                return this.mD5CHECKSUMField;
            }
            set {
                this.mD5CHECKSUMField = value;
                this.RaisePropertyChanged("MD5CHECKSUM");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public System.DateTime SENDDATE {
            get {
                return this.sENDDATEField;
            }
            set {
                this.sENDDATEField = value;
                this.RaisePropertyChanged("SENDDATE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public System.DateTime FIRSTTRANSFERDATE {
            get {
                return this.fIRSTTRANSFERDATEField;
            }
            set {
                this.fIRSTTRANSFERDATEField = value;
                this.RaisePropertyChanged("FIRSTTRANSFERDATE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public System.DateTime LASTTRANSFERDATE {
            get {
                return this.lASTTRANSFERDATEField;
            }
            set {
                this.lASTTRANSFERDATEField = value;
                this.RaisePropertyChanged("LASTTRANSFERDATE");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageQueryService")]
    public class packageQueryServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private transferDetail[] tRANSFERDETAILLISTField;

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TRANSFERDETAIL", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public transferDetail[] TRANSFERDETAILLIST {
            get {
                return this.tRANSFERDETAILLISTField;
            }
            set {
                this.tRANSFERDETAILLISTField = value;
                this.RaisePropertyChanged("TRANSFERDETAILLIST");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageQueryService")]
    public class packageQueryServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private System.DateTime sTARTDATEField;

        private System.DateTime eNDDATEField;

        private string fROMGLNField;

        private string tOGLNField;

        private bool gETALLField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=0)]
        public System.DateTime STARTDATE {
            get {
                return this.sTARTDATEField;
            }
            set {
                this.sTARTDATEField = value;
                this.RaisePropertyChanged("STARTDATE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=1)]
        public System.DateTime ENDDATE {
            get {
                return this.eNDDATEField;
            }
            set {
                this.eNDDATEField = value;
                this.RaisePropertyChanged("ENDDATE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string FROMGLN {
            get {
                return this.fROMGLNField;
            }
            set {
                this.fROMGLNField = value;
                this.RaisePropertyChanged("FROMGLN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string TOGLN {
            get {
                return this.tOGLNField;
            }
            set {
                this.tOGLNField = value;
                this.RaisePropertyChanged("TOGLN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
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
    public partial class packageQueryRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PackageQueryService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryServiceRequest PackageQueryServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class packageQueryResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PackageQueryService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryServiceResponse PackageQueryServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PackageQueryServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.PackageQueryService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.PackageQueryService {

        public PackageQueryServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.PackageQueryService.packageQuery(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryRequest request) {
            return base.Channel.packageQuery(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.PackageQueryService.packageQueryAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.packageQuery(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryResponse> packageQueryAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryServiceRequest PackageQueryServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.packageQueryRequest();
            inValue.PackageQueryServiceRequest = PackageQueryServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery.PackageQueryService)(this)).packageQueryAsync(inValue);
        }
    }
}
