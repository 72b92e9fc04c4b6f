namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDeactivation {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/DeactivationService", ConfigurationName="RsdIntegrationDeactivation.DeactivationService")]
    public interface DeactivationService {
        
        // CODEGEN: Generating message contract since the operation notifyDeactivation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DeactivationService/DeactivationService/notifyDeactivationR" +
            "equest", ReplyAction="http://dtts.sfda.gov.sa/DeactivationService/DeactivationService/notifyDeactivationR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationDeactivation.faultBean), Action="http://dtts.sfda.gov.sa/DeactivationService/DeactivationService/notifyDeactivat" +
            "ion/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyDeactivationResponse notifyDeactivation(notifyDeactivationRequest request);
        
        // CODEGEN: Generating message contract since the operation notifyDeactivation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DeactivationService/DeactivationService/notifyDeactivationR" +
            "equest", ReplyAction="http://dtts.sfda.gov.sa/DeactivationService/DeactivationService/notifyDeactivationR" +
            "esponse")]
        System.Threading.Tasks.Task<notifyDeactivationResponse> notifyDeactivationAsync(notifyDeactivationRequest request);
    }
}
