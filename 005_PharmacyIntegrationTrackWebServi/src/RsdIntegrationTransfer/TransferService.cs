namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationTransfer {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/TransferService", ConfigurationName="RsdIntegrationTransfer.TransferService")]
    public interface TransferService {

        // CODEGEN: Generating message contract since the operation notifyTransfer is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/TransferService/TransferService/notifyTransferRequest", ReplyAction="http://dtts.sfda.gov.sa/TransferService/TransferService/notifyTransferResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationTransfer.faultBean), Action="http://dtts.sfda.gov.sa/TransferService/TransferService/notifyTransfer/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyTransferResponse notifyTransfer(notifyTransferRequest request);

        // CODEGEN: Generating message contract since the operation notifyTransfer is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/TransferService/TransferService/notifyTransferRequest", ReplyAction="http://dtts.sfda.gov.sa/TransferService/TransferService/notifyTransferResponse")]
        System.Threading.Tasks.Task<notifyTransferResponse> notifyTransferAsync(notifyTransferRequest request);
    }
}
