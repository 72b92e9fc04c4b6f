namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationDeactivationCancel {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/DeactivationCancelService", ConfigurationName="RsdIntegrationDeactivationCancel.DeactivationCancelService")]
    public interface DeactivationCancelService {
        
        // CODEGEN: Generating message contract since the operation notifyDeactivationCancel is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DeactivationCancelService/DeactivationCancelService/notifyD" +
            "eactivationCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/DeactivationCancelService/DeactivationCancelService/notifyD" +
            "eactivationCancelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationDeactivationCancel.faultBean), Action="http://dtts.sfda.gov.sa/DeactivationCancelService/DeactivationCancelSer" +
            "vice/notifyDeactivationCancel/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyDeactivationCancelResponse notifyDeactivationCancel(notifyDeactivationCancelRequest request);
        
        // CODEGEN: Generating message contract since the operation notifyDeactivationCancel is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/DeactivationCancelService/DeactivationCancelService/notifyD" +
            "eactivationCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/DeactivationCancelService/DeactivationCancelService/notifyD" +
            "eactivationCancelResponse")]
        System.Threading.Tasks.Task<notifyDeactivationCancelResponse> notifyDeactivationCancelAsync(notifyDeactivationCancelRequest request);
    }
}
