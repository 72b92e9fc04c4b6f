namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService", ConfigurationName="RsdIntegrationAccept.AcceptService")]
    public interface AcceptService {

        // CODEGEN: Generating message contract since the operation notifyAccept is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptRequest", ReplyAction="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.faultBean), Action="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAccept/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyAcceptResponse notifyAccept(notifyAcceptRequest request);

        // CODEGEN: Generating message contract since the operation notifyAccept is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptRequest", ReplyAction="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptResponse")]
        System.Threading.Tasks.Task<notifyAcceptResponse> notifyAcceptAsync(notifyAcceptRequest request);
    }
}
