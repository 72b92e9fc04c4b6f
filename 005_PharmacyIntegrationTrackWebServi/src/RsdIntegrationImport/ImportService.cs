namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationImport {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ImportService", ConfigurationName="RsdIntegrationImport.ImportService")]
    public interface ImportService {

        // CODEGEN: Generating message contract since the operation notifyImport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ImportService/ImportService/notifyImportRequest", ReplyAction="http://dtts.sfda.gov.sa/ImportService/ImportService/notifyImportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationImport.faultBean), Action="http://dtts.sfda.gov.sa/ImportService/ImportService/notifyImport/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyImportResponse notifyImport(notifyImportRequest request);

        // CODEGEN: Generating message contract since the operation notifyImport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ImportService/ImportService/notifyImportRequest", ReplyAction="http://dtts.sfda.gov.sa/ImportService/ImportService/notifyImportResponse")]
        System.Threading.Tasks.Task<notifyImportResponse> notifyImportAsync(notifyImportRequest request);
    }
}
