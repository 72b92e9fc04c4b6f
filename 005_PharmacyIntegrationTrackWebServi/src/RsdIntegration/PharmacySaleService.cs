namespace PharmacyIntegrationTrack.WebServices.RsdIntegration {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService", ConfigurationName="RsdIntegration.PharmacySaleService")]
    public interface PharmacySaleService {
        
        // CODEGEN: Generating message contract since the operation notifyPharmacySale is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySaleR" +
            "equest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySaleR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegration.faultBean), Action="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySale/Fault" +
            "/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyPharmacySaleResponse notifyPharmacySale(notifyPharmacySaleRequest request);
        
        // CODEGEN: Generating message contract since the operation notifyPharmacySale is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySaleR" +
            "equest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySaleR" +
            "esponse")]
        System.Threading.Tasks.Task<notifyPharmacySaleResponse> notifyPharmacySaleAsync(notifyPharmacySaleRequest request);
    }
}
