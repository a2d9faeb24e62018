namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemASRParametersGetResponse14sp5 : OCIDataResponse {
        
        private int maxTransmissionsField;
        
        private int retransmissionDelayMilliSecondsField;
        
        private int listeningPortField;
        
        private string sourceAddressField;
        
        /// <remarks/>
        public int maxTransmissions {
            get {
                return this.maxTransmissionsField;
            }
            set {
                this.maxTransmissionsField = value;
            }
        }
        
        /// <remarks/>
        public int retransmissionDelayMilliSeconds {
            get {
                return this.retransmissionDelayMilliSecondsField;
            }
            set {
                this.retransmissionDelayMilliSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int listeningPort {
            get {
                return this.listeningPortField;
            }
            set {
                this.listeningPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sourceAddress {
            get {
                return this.sourceAddressField;
            }
            set {
                this.sourceAddressField = value;
            }
        }
    }
}
