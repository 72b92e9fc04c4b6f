namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageDownloadService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageDownloadService")]
    public class packageDownloadServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private byte[] fILEField;

        private string mD5CHECKSUMField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", Order=0)]
        public byte[] FILE {
            get {
                return this.fILEField;
            }
            set {
                this.fILEField = value;
                this.RaisePropertyChanged("FILE");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PackageDownloadService")]
    public class packageDownloadServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private long tRANSFERIDField;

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
    public partial class downloadFileRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PackageDownloadService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.packageDownloadServiceRequest PackageDownloadServiceRequest;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class downloadFileResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PackageDownloadService", Order=0)]
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.packageDownloadServiceResponse PackageDownloadServiceResponse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PackageDownloadServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.PackageDownloadService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.PackageDownloadService {

        public PackageDownloadServiceClient() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.downloadFileResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.PackageDownloadService.downloadFile(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.downloadFileRequest request) {
            return base.Channel.downloadFile(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.downloadFileResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.PackageDownloadService.downloadFileAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.downloadFileRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.downloadFile(request));
        }

        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.downloadFileResponse> downloadFileAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.packageDownloadServiceRequest PackageDownloadServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.downloadFileRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.downloadFileRequest();
            inValue.PackageDownloadServiceRequest = PackageDownloadServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload.PackageDownloadService)(this)).downloadFileAsync(inValue);
        }
    }
}
