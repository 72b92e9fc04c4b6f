namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/CheckStatusService", ConfigurationName="RsdIntegrationCheckStatus.CheckStatusService")]
    public interface CheckStatusService {
        
        // CODEGEN: Generating message contract since the operation notifyCheckStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/CheckStatusService/CheckStatusService/notifyCheckStatusRequ" +
            "est", ReplyAction="http://dtts.sfda.gov.sa/CheckStatusService/CheckStatusService/notifyCheckStatusResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.faultBean), Action="http://dtts.sfda.gov.sa/CheckStatusService/CheckStatusService/notifyCheckStatus/F" +
            "ault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationCheckStatus.productResponse))]
        notifyCheckStatusResponse notifyCheckStatus(notifyCheckStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation notifyCheckStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/CheckStatusService/CheckStatusService/notifyCheckStatusRequ" +
            "est", ReplyAction="http://dtts.sfda.gov.sa/CheckStatusService/CheckStatusService/notifyCheckStatusResp" +
            "onse")]
        System.Threading.Tasks.Task<notifyCheckStatusResponse> notifyCheckStatusAsync(notifyCheckStatusRequest request);
    }
}
