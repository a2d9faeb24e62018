using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCommunicationBarringProfileAddRequest17sp1 : OCIRequest {
        
        private string nameField;
        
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
        
        private CommunicationBarringIncomingAction incomingDefaultActionField;
        
        private int incomingDefaultCallTimeoutField;

        private bool incomingDefaultCallTimeoutFieldSpecified;

        private CommunicationBarringIncomingRule[] incomingRuleField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public CommunicationBarringOriginatingAction originatingDefaultAction {
            get {
                return this.originatingDefaultActionField;
            }
            set {
                this.originatingDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatingDefaultTreatmentId {
            get {
                return this.originatingDefaultTreatmentIdField;
            }
            set {
                this.originatingDefaultTreatmentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatingDefaultTransferNumber {
            get {
                return this.originatingDefaultTransferNumberField;
            }
            set {
                this.originatingDefaultTransferNumberField = value;
            }
        }
        
        public int originatingDefaultCallTimeout {
            get {
                return this.originatingDefaultCallTimeoutField;
            }
            set {
                this.originatingDefaultCallTimeoutField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingDefaultCallTimeoutSpecified {
            get {
                return this.originatingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.originatingDefaultCallTimeoutFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("originatingRule")]
        public CommunicationBarringOriginatingRule[] originatingRule {
            get {
                return this.originatingRuleField;
            }
            set {
                this.originatingRuleField = value;
            }
        }
        
        public CommunicationBarringRedirectingAction redirectingDefaultAction {
            get {
                return this.redirectingDefaultActionField;
            }
            set {
                this.redirectingDefaultActionField = value;
            }
        }
        
        public int redirectingDefaultCallTimeout {
            get {
                return this.redirectingDefaultCallTimeoutField;
            }
            set {
                this.redirectingDefaultCallTimeoutField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redirectingDefaultCallTimeoutSpecified {
            get {
                return this.redirectingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.redirectingDefaultCallTimeoutFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("redirectingRule")]
        public CommunicationBarringRedirectingRule[] redirectingRule {
            get {
                return this.redirectingRuleField;
            }
            set {
                this.redirectingRuleField = value;
            }
        }
        
        public CommunicationBarringIncomingAction incomingDefaultAction {
            get {
                return this.incomingDefaultActionField;
            }
            set {
                this.incomingDefaultActionField = value;
            }
        }
        
        public int incomingDefaultCallTimeout {
            get {
                return this.incomingDefaultCallTimeoutField;
            }
            set {
                this.incomingDefaultCallTimeoutField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingDefaultCallTimeoutSpecified {
            get {
                return this.incomingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.incomingDefaultCallTimeoutFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("incomingRule")]
        public CommunicationBarringIncomingRule[] incomingRule {
            get {
                return this.incomingRuleField;
            }
            set {
                this.incomingRuleField = value;
            }
        }
    }
}
