namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemASRParametersGetResponse14sp7 : OCIDataResponse {
        
        private int maxTransmissionsField;
        
        private int retransmissionDelayMilliSecondsField;
        
        private int listeningPortField;
        
        public int maxTransmissions {
            get {
                return this.maxTransmissionsField;
            }
            set {
                this.maxTransmissionsField = value;
            }
        }
        
        public int retransmissionDelayMilliSeconds {
            get {
                return this.retransmissionDelayMilliSecondsField;
            }
            set {
                this.retransmissionDelayMilliSecondsField = value;
            }
        }
        
        public int listeningPort {
            get {
                return this.listeningPortField;
            }
            set {
                this.listeningPortField = value;
            }
        }
    }
}
