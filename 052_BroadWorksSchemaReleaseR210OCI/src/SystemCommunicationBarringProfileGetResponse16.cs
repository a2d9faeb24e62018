namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCommunicationBarringProfileGetResponse16 : OCIDataResponse {
        
        private string descriptionField;
        
        private CommunicationBarringOriginatingAction originatingDefaultActionField;
        
        private string originatingDefaultTreatmentIdField;
        
        private string originatingDefaultTransferNumberField;
        
        private int originatingDefaultCallTimeoutField;
        
        private bool originatingDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringOriginatingRule[] originatingRuleField;
        
        private CommunicationBarringRedirectingAction redirectingDefaultActionField;
        
        private int redirectingDefaultCallTimeoutField;
        
        private bool redirectingDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringRedirectingRule[] redirectingRuleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public CommunicationBarringOriginatingAction originatingDefaultAction {
            get {
                return this.originatingDefaultActionField;
            }
            set {
                this.originatingDefaultActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatingDefaultTreatmentId {
            get {
                return this.originatingDefaultTreatmentIdField;
            }
            set {
                this.originatingDefaultTreatmentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatingDefaultTransferNumber {
            get {
                return this.originatingDefaultTransferNumberField;
            }
            set {
                this.originatingDefaultTransferNumberField = value;
            }
        }
        
        /// <remarks/>
        public int originatingDefaultCallTimeout {
            get {
                return this.originatingDefaultCallTimeoutField;
            }
            set {
                this.originatingDefaultCallTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingDefaultCallTimeoutSpecified {
            get {
                return this.originatingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.originatingDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("originatingRule")]
        public CommunicationBarringOriginatingRule[] originatingRule {
            get {
                return this.originatingRuleField;
            }
            set {
                this.originatingRuleField = value;
            }
        }
        
        /// <remarks/>
        public CommunicationBarringRedirectingAction redirectingDefaultAction {
            get {
                return this.redirectingDefaultActionField;
            }
            set {
                this.redirectingDefaultActionField = value;
            }
        }
        
        /// <remarks/>
        public int redirectingDefaultCallTimeout {
            get {
                return this.redirectingDefaultCallTimeoutField;
            }
            set {
                this.redirectingDefaultCallTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redirectingDefaultCallTimeoutSpecified {
            get {
                return this.redirectingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.redirectingDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("redirectingRule")]
        public CommunicationBarringRedirectingRule[] redirectingRule {
            get {
                return this.redirectingRuleField;
            }
            set {
                this.redirectingRuleField = value;
            }
        }
    }
}
