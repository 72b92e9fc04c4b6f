namespace PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AcceptServiceClient : System.ServiceModel.ClientBase<PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.AcceptService>, PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.AcceptService {
        
        public AcceptServiceClient() {
        }
        
        public AcceptServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AcceptServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AcceptServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AcceptServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptResponse PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.AcceptService.notifyAccept(PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptRequest request) {
            return base.Channel.notifyAccept(request);
        }
        
        public PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.acceptServiceResponse notifyAccept(PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.acceptServiceRequest AcceptServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptRequest();
            inValue.AcceptServiceRequest = AcceptServiceRequest;
            PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptResponse retVal = ((PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.AcceptService)(this)).notifyAccept(inValue);
            return retVal.AcceptServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptResponse> PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.AcceptService.notifyAcceptAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptRequest request) {
            // Mono's channel cannot run the Task operation of the contract: the sync one runs on a task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.notifyAccept(request));
        }
        
        public System.Threading.Tasks.Task<PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptResponse> notifyAcceptAsync(PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.acceptServiceRequest AcceptServiceRequest) {
            PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptRequest inValue = new PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.notifyAcceptRequest();
            inValue.AcceptServiceRequest = AcceptServiceRequest;
            return ((PharmacyIntegrationTrack.WebServices.RsdIntegrationAccept.AcceptService)(this)).notifyAcceptAsync(inValue);
        }
    }
}
