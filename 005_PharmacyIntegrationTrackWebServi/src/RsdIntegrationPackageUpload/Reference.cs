namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageUploadService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageUploadService")]
    public class packageUploadServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private long tRANSFERIDField;

        private string mD5CHECKSUMField;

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
        public string MD5CHECKSUM {
            get {
                return this.mD5CHECKSUMField;
            }
            set {
                this.mD5CHECKSUMField = value;
                this.RaisePropertyChanged("MD5CHECKSUM");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageUploadService")]
    public class packageUploadServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private string tOGLNField;

        private byte[] fILEField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string TOGLN {
            get {
                return this.tOGLNField;
            }
            set {
                this.tOGLNField = value;
                this.RaisePropertyChanged("TOGLN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", Order=1)]
        public byte[] FILE {
            get {
                return this.fILEField;
            }
            set {
                this.fILEField = value;
                this.RaisePropertyChanged("FILE");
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
    public partial class uploadFileRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PackageUploadService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.packageUploadServiceRequest PackageUploadServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class uploadFileResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PackageUploadService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.packageUploadServiceResponse PackageUploadServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PackageUploadServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.PackageUploadService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.PackageUploadService {

        public PackageUploadServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.uploadFileResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.PackageUploadService.uploadFile(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.uploadFileRequest request) {
            return base.Channel.uploadFile(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.uploadFileResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.PackageUploadService.uploadFileAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.uploadFileRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.uploadFile(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.uploadFileResponse> uploadFileAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.packageUploadServiceRequest PackageUploadServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.uploadFileRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.uploadFileRequest();
            inValue.PackageUploadServiceRequest = PackageUploadServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload.PackageUploadService)(this)).uploadFileAsync(inValue);
        }
    }
}
