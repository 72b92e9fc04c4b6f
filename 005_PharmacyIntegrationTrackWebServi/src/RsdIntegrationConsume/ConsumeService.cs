namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationConsume {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ConsumeService", ConfigurationName="RsdIntegrationConsume.ConsumeService")]
    public interface ConsumeService {

        // CODEGEN: Generating message contract since the operation notifyConsume is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ConsumeService/ConsumeService/notifyConsumeRequest", ReplyAction="http://dtts.sfda.gov.sa/ConsumeService/ConsumeService/notifyConsumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationConsume.faultBean), Action="http://dtts.sfda.gov.sa/ConsumeService/ConsumeService/notifyConsume/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyConsumeResponse notifyConsume(notifyConsumeRequest request);

        // CODEGEN: Generating message contract since the operation notifyConsume is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ConsumeService/ConsumeService/notifyConsumeRequest", ReplyAction="http://dtts.sfda.gov.sa/ConsumeService/ConsumeService/notifyConsumeResponse")]
        System.Threading.Tasks.Task<notifyConsumeResponse> notifyConsumeAsync(notifyConsumeRequest request);
    }
}
