namespace TALVERA.gsisService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://gr/gsis/rgwsbasstoixn/RgWsBasStoixN.wsdl", ConfigurationName="gsisService.RgWsBasStoixN")]
    public interface RgWsBasStoixN {
        
        [System.ServiceModel.OperationContractAttribute()]
        void rgWsBasStoixEpit(string pAfm, ref TALVERA.gsisService.RgWsBasStoixEpitRtUser pBasStoixEpitRec_out, ref decimal pCallSeqId_out, ref TALVERA.gsisService.GenWsErrorRtUser pErrorRec_out);
        
        [System.ServiceModel.OperationContractAttribute()]
        void rgWsBasStoixN(string pAfm, ref TALVERA.gsisService.RgWsBasStoixNRtUser pBasStoixNRec_out, ref decimal pCallSeqId_out, ref TALVERA.gsisService.GenWsErrorRtUser pErrorRec_out);
        
        [System.ServiceModel.OperationContractAttribute()]
        string rgWsBasStoixNVersionInfo();
    }
}
