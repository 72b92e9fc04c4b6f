namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatch {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchService", ConfigurationName="RsdIntegrationDispatch.DispatchService")]
    public interface DispatchService {

        // CODEGEN: Generating message contract since the operation notifyDispatch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DispatchService/DispatchService/notifyDispatchRequest", ReplyAction="http://dtts.sfda.gov.sa/DispatchService/DispatchService/notifyDispatchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatch.faultBean), Action="http://dtts.sfda.gov.sa/DispatchService/DispatchService/notifyDispatch/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyDispatchResponse notifyDispatch(notifyDispatchRequest request);

        // CODEGEN: Generating message contract since the operation notifyDispatch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DispatchService/DispatchService/notifyDispatchRequest", ReplyAction="http://dtts.sfda.gov.sa/DispatchService/DispatchService/notifyDispatchResponse")]
        System.Threading.Tasks.Task<notifyDispatchResponse> notifyDispatchAsync(notifyDispatchRequest request);
    }
}
