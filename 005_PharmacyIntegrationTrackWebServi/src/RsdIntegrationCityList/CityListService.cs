namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationCityList {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/CityListService", ConfigurationName="RsdIntegrationCityList.CityListService")]
    public interface CityListService {

        // CODEGEN: Generating message contract since the operation getCityList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/CityListService/CityListService/getCityListRequest", ReplyAction="http://dtts.sfda.gov.sa/CityListService/CityListService/getCityListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(PharmacyIntegrationTrack.WebServices.RsdIntegrationCityList.faultBean), Action="http://dtts.sfda.gov.sa/CityListService/CityListService/getCityList/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getCityListResponse getCityList(getCityListRequest request);

        // CODEGEN: Generating message contract since the operation getCityList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/CityListService/CityListService/getCityListRequest", ReplyAction="http://dtts.sfda.gov.sa/CityListService/CityListService/getCityListResponse")]
        System.Threading.Tasks.Task<getCityListResponse> getCityListAsync(getCityListRequest request);
    }
}
