namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/CountryListService", ConfigurationName="RsdIntegrationCountryList.CountryListService")]
    public interface CountryListService {
        
        // CODEGEN: Generating message contract since the operation getCountryList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/CountryListService/CountryListService/getCountryListRequest" +
            "", ReplyAction="http://dtts.sfda.gov.sa/CountryListService/CountryListService/getCountryListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationCountryList.faultBean), Action="http://dtts.sfda.gov.sa/CountryListService/CountryListService/getCountryList/Faul" +
            "t/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getCountryListResponse getCountryList(getCountryListRequest request);
        
        // CODEGEN: Generating message contract since the operation getCountryList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/CountryListService/CountryListService/getCountryListRequest" +
            "", ReplyAction="http://dtts.sfda.gov.sa/CountryListService/CountryListService/getCountryListResponse")]
        System.Threading.Tasks.Task<getCountryListResponse> getCountryListAsync(getCountryListRequest request);
    }
}
