namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemASRParametersModifyRequest : OCIRequest {
        
        private int maxTransmissionsField;
        
        private bool maxTransmissionsFieldSpecified;
        
        private int retransmissionDelayMilliSecondsField;
        
        private bool retransmissionDelayMilliSecondsFieldSpecified;
        
        private int listeningPortField;
        
        private bool listeningPortFieldSpecified;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTransmissionsSpecified {
            get {
                return this.maxTransmissionsFieldSpecified;
            }
            set {
                this.maxTransmissionsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retransmissionDelayMilliSecondsSpecified {
            get {
                return this.retransmissionDelayMilliSecondsFieldSpecified;
            }
            set {
                this.retransmissionDelayMilliSecondsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listeningPortSpecified {
            get {
                return this.listeningPortFieldSpecified;
            }
            set {
                this.listeningPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
