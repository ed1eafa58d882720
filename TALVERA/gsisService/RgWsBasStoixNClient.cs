namespace TALVERA.gsisService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RgWsBasStoixNClient : System.ServiceModel.ClientBase<TALVERA.gsisService.RgWsBasStoixN>, TALVERA.gsisService.RgWsBasStoixN {
        public RgWsBasStoixNClient() {
        }
        public RgWsBasStoixNClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public RgWsBasStoixNClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public RgWsBasStoixNClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public RgWsBasStoixNClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void rgWsBasStoixEpit(string pAfm, ref TALVERA.gsisService.RgWsBasStoixEpitRtUser pBasStoixEpitRec_out, ref decimal pCallSeqId_out, ref TALVERA.gsisService.GenWsErrorRtUser pErrorRec_out) {
            base.Channel.rgWsBasStoixEpit(pAfm, ref pBasStoixEpitRec_out, ref pCallSeqId_out, ref pErrorRec_out);
        }
        
        public void rgWsBasStoixN(string pAfm, ref TALVERA.gsisService.RgWsBasStoixNRtUser pBasStoixNRec_out, ref decimal pCallSeqId_out, ref TALVERA.gsisService.GenWsErrorRtUser pErrorRec_out) {
            base.Channel.rgWsBasStoixN(pAfm, ref pBasStoixNRec_out, ref pCallSeqId_out, ref pErrorRec_out);
        }
        
        public string rgWsBasStoixNVersionInfo() {
            return base.Channel.rgWsBasStoixNVersionInfo();
        }
    }
}
