namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchDetails {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchDetailService", ConfigurationName="RsdIntegrationDispatchDetails.DispatchDetailService")]
    public interface DispatchDetailService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DispatchDetailService/DispatchDetailService/notifyAcceptReque" +
            "st", ReplyAction="http://dtts.sfda.gov.sa/DispatchDetailService/DispatchDetailService/notifyAcceptRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/DispatchDetailService/DispatchDetailService/notifyAccep" +
            "t/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyAcceptResponse notifyAccept(notifyAcceptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DispatchDetailService/DispatchDetailService/notifyAcceptReque" +
            "st", ReplyAction="http://dtts.sfda.gov.sa/DispatchDetailService/DispatchDetailService/notifyAcceptRespo" +
            "nse")]
        System.Threading.Tasks.Task<notifyAcceptResponse> notifyAcceptAsync(notifyAcceptRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDrugList {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/DrugListService", ConfigurationName="RsdIntegrationDrugList.DrugListService")]
    public interface DrugListService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DrugListService/DrugListService/getDrugListRequest", ReplyAction="http://dtts.sfda.gov.sa/DrugListService/DrugListService/getDrugListResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/DrugListService/DrugListService/getDrugList/Fault/ServiceError" +
            "", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        getDrugListResponse getDrugList(getDrugListRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DrugListService/DrugListService/getDrugListRequest", ReplyAction="http://dtts.sfda.gov.sa/DrugListService/DrugListService/getDrugListResponse")]
        System.Threading.Tasks.Task<getDrugListResponse> getDrugListAsync(getDrugListRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationErrorCodeList {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ErrorCodeListService", ConfigurationName="RsdIntegrationErrorCodeList.ErrorCodeListService")]
    public interface ErrorCodeListService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ErrorCodeListService/ErrorCodeListService/getErrorCodeLis" +
            "tRequest", ReplyAction="http://dtts.sfda.gov.sa/ErrorCodeListService/ErrorCodeListService/getErrorCodeList" +
            "Response")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/ErrorCodeListService/ErrorCodeListService/getErrorCodeL" +
            "ist/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        getErrorCodeListResponse getErrorCodeList(getErrorCodeListRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ErrorCodeListService/ErrorCodeListService/getErrorCodeLis" +
            "tRequest", ReplyAction="http://dtts.sfda.gov.sa/ErrorCodeListService/ErrorCodeListService/getErrorCodeList" +
            "Response")]
        System.Threading.Tasks.Task<getErrorCodeListResponse> getErrorCodeListAsync(getErrorCodeListRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationExport {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ExportService", ConfigurationName="RsdIntegrationExport.ExportService")]
    public interface ExportService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ExportService/ExportService/notifyExportRequest", ReplyAction="http://dtts.sfda.gov.sa/ExportService/ExportService/notifyExportResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/ExportService/ExportService/notifyExport/Fault/ServiceError" +
            "", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyExportResponse notifyExport(notifyExportRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ExportService/ExportService/notifyExportRequest", ReplyAction="http://dtts.sfda.gov.sa/ExportService/ExportService/notifyExportResponse")]
        System.Threading.Tasks.Task<notifyExportResponse> notifyExportAsync(notifyExportRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationExportCancel {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ExportCancelService", ConfigurationName="RsdIntegrationExportCancel.ExportCancelService")]
    public interface ExportCancelService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ExportCancelService/ExportCancelService/notifyExportRequ" +
            "est", ReplyAction="http://dtts.sfda.gov.sa/ExportCancelService/ExportCancelService/notifyExportResponse" +
            "")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/ExportCancelService/ExportCancelService/notifyExport/Fa" +
            "ult/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyExportResponse notifyExport(notifyExportRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ExportCancelService/ExportCancelService/notifyExportRequ" +
            "est", ReplyAction="http://dtts.sfda.gov.sa/ExportCancelService/ExportCancelService/notifyExportResponse" +
            "")]
        System.Threading.Tasks.Task<notifyExportResponse> notifyExportAsync(notifyExportRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationImportCancel {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ImportCancelService", ConfigurationName="RsdIntegrationImportCancel.ImportCancelService")]
    public interface ImportCancelService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ImportCancelService/ImportCancelService/notifyImportCance" +
            "lRequest", ReplyAction="http://dtts.sfda.gov.sa/ImportCancelService/ImportCancelService/notifyImportCancel" +
            "Response")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/ImportCancelService/ImportCancelService/notifyImportCancel" +
            "/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyImportCancelResponse notifyImportCancel(notifyImportCancelRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ImportCancelService/ImportCancelService/notifyImportCance" +
            "lRequest", ReplyAction="http://dtts.sfda.gov.sa/ImportCancelService/ImportCancelService/notifyImportCancel" +
            "Response")]
        System.Threading.Tasks.Task<notifyImportCancelResponse> notifyImportCancelAsync(notifyImportCancelRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageDownload {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/PackageDownloadService", ConfigurationName="RsdIntegrationPackageDownload.PackageDownloadService")]
    public interface PackageDownloadService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PackageDownloadService/PackageDownloadService/downloadF" +
            "ileRequest", ReplyAction="http://dtts.sfda.gov.sa/PackageDownloadService/PackageDownloadService/downloadFi" +
            "leResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/PackageDownloadService/PackageDownloadService/downloadFi" +
            "le/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        downloadFileResponse downloadFile(downloadFileRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PackageDownloadService/PackageDownloadService/downloadF" +
            "ileRequest", ReplyAction="http://dtts.sfda.gov.sa/PackageDownloadService/PackageDownloadService/downloadFi" +
            "leResponse")]
        System.Threading.Tasks.Task<downloadFileResponse> downloadFileAsync(downloadFileRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageQuery {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/PackageQueryService", ConfigurationName="RsdIntegrationPackageQuery.PackageQueryService")]
    public interface PackageQueryService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PackageQueryService/PackageQueryService/packageQueryRe" +
            "quest", ReplyAction="http://dtts.sfda.gov.sa/PackageQueryService/PackageQueryService/packageQueryRespons" +
            "e")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/PackageQueryService/PackageQueryService/packageQ" +
            "uery/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        packageQueryResponse packageQuery(packageQueryRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PackageQueryService/PackageQueryService/packageQueryRe" +
            "quest", ReplyAction="http://dtts.sfda.gov.sa/PackageQueryService/PackageQueryService/packageQueryRespons" +
            "e")]
        System.Threading.Tasks.Task<packageQueryResponse> packageQueryAsync(packageQueryRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationPackageUpload {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/PackageUploadService", ConfigurationName="RsdIntegrationPackageUpload.PackageUploadService")]
    public interface PackageUploadService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PackageUploadService/PackageUploadService/uploadFileRe" +
            "quest", ReplyAction="http://dtts.sfda.gov.sa/PackageUploadService/PackageUploadService/uploadFileRespon" +
            "se")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/PackageUploadService/PackageUploadService/uploadFil" +
            "e/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        uploadFileResponse uploadFile(uploadFileRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PackageUploadService/PackageUploadService/uploadFileRe" +
            "quest", ReplyAction="http://dtts.sfda.gov.sa/PackageUploadService/PackageUploadService/uploadFileRespon" +
            "se")]
        System.Threading.Tasks.Task<uploadFileResponse> uploadFileAsync(uploadFileRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationReturn {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ReturnService", ConfigurationName="RsdIntegrationReturn.ReturnService")]
    public interface ReturnService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnRequest", ReplyAction="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturn/Fault/ServiceError" +
            "", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyReturnResponse notifyReturn(notifyReturnRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnRequest", ReplyAction="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnResponse")]
        System.Threading.Tasks.Task<notifyReturnResponse> notifyReturnAsync(notifyReturnRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationSaleCancel {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService", ConfigurationName="RsdIntegrationSaleCancel.PharmacySaleCancelService")]
    public interface PharmacySaleCancelService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/not" +
            "ifyPharmacySaleCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/not" +
            "ifyPharmacySaleCancelResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/not" +
            "ifyPharmacySaleCancel/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyPharmacySaleCancelResponse notifyPharmacySaleCancel(notifyPharmacySaleCancelRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/not" +
            "ifyPharmacySaleCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/not" +
            "ifyPharmacySaleCancelResponse")]
        System.Threading.Tasks.Task<notifyPharmacySaleCancelResponse> notifyPharmacySaleCancelAsync(notifyPharmacySaleCancelRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationStakeholderList {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/StakeholderListService", ConfigurationName="RsdIntegrationStakeholderList.StakeholderListService")]
    public interface StakeholderListService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/StakeholderListService/StakeholderListService/getStake" +
            "holderListRequest", ReplyAction="http://dtts.sfda.gov.sa/StakeholderListService/StakeholderListService/getSta" +
            "keholderListResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/StakeholderListService/StakeholderListService/getSta" +
            "keholderList/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        getStakeholderListResponse getStakeholderList(getStakeholderListRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/StakeholderListService/StakeholderListService/getStake" +
            "holderListRequest", ReplyAction="http://dtts.sfda.gov.sa/StakeholderListService/StakeholderListService/getSta" +
            "keholderListResponse")]
        System.Threading.Tasks.Task<getStakeholderListResponse> getStakeholderListAsync(getStakeholderListRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationSupply {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyService", ConfigurationName="RsdIntegrationSupply.SupplyService")]
    public interface SupplyService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/SupplyService/SupplyService/notifySupplyRequest", ReplyAction="http://dtts.sfda.gov.sa/SupplyService/SupplyService/notifySupplyResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/SupplyService/SupplyService/notifySupply/Fault/ServiceError" +
            "", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifySupplyResponse notifySupply(notifySupplyRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/SupplyService/SupplyService/notifySupplyRequest", ReplyAction="http://dtts.sfda.gov.sa/SupplyService/SupplyService/notifySupplyResponse")]
        System.Threading.Tasks.Task<notifySupplyResponse> notifySupplyAsync(notifySupplyRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationSupplyCancel {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/SupplyCancelService", ConfigurationName="RsdIntegrationSupplyCancel.SupplyCancelService")]
    public interface SupplyCancelService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/SupplyCancelService/SupplyCancelService/notifySupplyCanc" +
            "elRequest", ReplyAction="http://dtts.sfda.gov.sa/SupplyCancelService/SupplyCancelService/notifySupplyCance" +
            "lResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/SupplyCancelService/SupplyCancelService/notifySupply" +
            "Cancel/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifySupplyCancelResponse notifySupplyCancel(notifySupplyCancelRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/SupplyCancelService/SupplyCancelService/notifySupplyCanc" +
            "elRequest", ReplyAction="http://dtts.sfda.gov.sa/SupplyCancelService/SupplyCancelService/notifySupplyCance" +
            "lResponse")]
        System.Threading.Tasks.Task<notifySupplyCancelResponse> notifySupplyCancelAsync(notifySupplyCancelRequest request);
    }
}

namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationTransferCancel {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/TransferCancelService", ConfigurationName="RsdIntegrationTransferCancel.TransferCancelService")]
    public interface TransferCancelService {
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTransf" +
            "erCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTrans" +
            "ferCancelResponse")]
        [FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTra" +
            "nsferCancel/Fault/ServiceError", Name="ServiceError")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyTransferCancelResponse notifyTransferCancel(notifyTransferCancelRequest request);
        
        [OperationContractAttribute(Action="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTransf" +
            "erCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTrans" +
            "ferCancelResponse")]
        System.Threading.Tasks.Task<notifyTransferCancelResponse> notifyTransferCancelAsync(notifyTransferCancelRequest request);
    }
}
