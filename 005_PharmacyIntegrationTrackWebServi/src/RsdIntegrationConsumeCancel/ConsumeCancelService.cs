namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationConsumeCancel {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ConsumeCancelService", ConfigurationName="RsdIntegrationConsumeCancel.ConsumeCancelService")]
    public interface ConsumeCancelService {
        
        // CODEGEN: Generating message contract since the operation notifyConsumeCancel is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ConsumeCancelService/ConsumeCancelService/notifyConsumeCance" +
            "lRequest", ReplyAction="http://dtts.sfda.gov.sa/ConsumeCancelService/ConsumeCancelService/notifyConsumeCance" +
            "lResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationConsumeCancel.faultBean), Action="http://dtts.sfda.gov.sa/ConsumeCancelService/ConsumeCancelService/notifyConsu" +
            "meCancel/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyConsumeCancelResponse notifyConsumeCancel(notifyConsumeCancelRequest request);
        
        // CODEGEN: Generating message contract since the operation notifyConsumeCancel is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ConsumeCancelService/ConsumeCancelService/notifyConsumeCance" +
            "lRequest", ReplyAction="http://dtts.sfda.gov.sa/ConsumeCancelService/ConsumeCancelService/notifyConsumeCance" +
            "lResponse")]
        System.Threading.Tasks.Task<notifyConsumeCancelResponse> notifyConsumeCancelAsync(notifyConsumeCancelRequest request);
    }
}
