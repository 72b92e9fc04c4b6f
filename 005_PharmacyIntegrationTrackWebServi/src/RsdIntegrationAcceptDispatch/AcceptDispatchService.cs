namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationAcceptDispatch {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptDispatchService", ConfigurationName="RsdIntegrationAcceptDispatch.AcceptDispatchService")]
    public interface AcceptDispatchService {
        
        // CODEGEN: Generating message contract since the operation notifyAccept is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/AcceptDispatchService/AcceptDispatchService/notifyAcceptRequ" +
            "est", ReplyAction="http://dtts.sfda.gov.sa/AcceptDispatchService/AcceptDispatchService/notifyAcceptResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/AcceptDispatchService/AcceptDispatchService/notifyAccept/F" +
            "ault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyAcceptResponse notifyAccept(notifyAcceptRequest request);
        
        // CODEGEN: Generating message contract since the operation notifyAccept is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/AcceptDispatchService/AcceptDispatchService/notifyAcceptRequ" +
            "est", ReplyAction="http://dtts.sfda.gov.sa/AcceptDispatchService/AcceptDispatchService/notifyAcceptResp" +
            "onse")]
        System.Threading.Tasks.Task<notifyAcceptResponse> notifyAcceptAsync(notifyAcceptRequest request);
    }
}
