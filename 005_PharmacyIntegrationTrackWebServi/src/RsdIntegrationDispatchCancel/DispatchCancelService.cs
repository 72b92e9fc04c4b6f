namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchCancel {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/DispatchCancelService", ConfigurationName="RsdIntegrationDispatchCancel.DispatchCancelService")]
    public interface DispatchCancelService {
        
        // CODEGEN: Generating message contract since the operation notifyDispatchCancel is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DispatchCancelService/DispatchCancelService/notifyDispatchC" +
            "ancelRequest", ReplyAction="http://dtts.sfda.gov.sa/DispatchCancelService/DispatchCancelService/notifyDispatchC" +
            "ancelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationDispatchCancel.faultBean), Action="http://dtts.sfda.gov.sa/DispatchCancelService/DispatchCancelService/noti" +
            "fyDispatchCancel/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyDispatchCancelResponse notifyDispatchCancel(notifyDispatchCancelRequest request);
        
        // CODEGEN: Generating message contract since the operation notifyDispatchCancel is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DispatchCancelService/DispatchCancelService/notifyDispatchC" +
            "ancelRequest", ReplyAction="http://dtts.sfda.gov.sa/DispatchCancelService/DispatchCancelService/notifyDispatchC" +
            "ancelResponse")]
        System.Threading.Tasks.Task<notifyDispatchCancelResponse> notifyDispatchCancelAsync(notifyDispatchCancelRequest request);
    }
}
