namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringProfileModifyRequest : OCIRequest {
        
        private string nameField;
        
        private string newNameField;
        
        private string descriptionField;
        
        private CommunicationBarringOriginatingAction originatingDefaultActionField;
        
        private bool originatingDefaultActionFieldSpecified;
        
        private string originatingDefaultTreatmentIdField;
        
        private string originatingDefaultTransferNumberField;
        
        private System.Nullable<int> originatingDefaultCallTimeoutField;
        
        private bool originatingDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringOriginatingRule[] originatingRuleField;
        
        private CommunicationBarringRedirectingAction redirectingDefaultActionField;
        
        private bool redirectingDefaultActionFieldSpecified;
        
        private System.Nullable<int> redirectingDefaultCallTimeoutField;
        
        private bool redirectingDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringRedirectingRule[] redirectingRuleField;
        
        private CommunicationBarringIncomingAction incomingDefaultActionField;
        
        private bool incomingDefaultActionFieldSpecified;
        
        private System.Nullable<int> incomingDefaultCallTimeoutField;
        
        private bool incomingDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringIncomingRule[] incomingRuleField;
        
        private CommunicationBarringCallMeNowAction callMeNowDefaultActionField;
        
        private bool callMeNowDefaultActionFieldSpecified;
        
        private System.Nullable<int> callMeNowDefaultCallTimeoutField;
        
        private bool callMeNowDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringCallMeNowRule[] callMeNowRuleField;
        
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
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingDefaultActionSpecified {
            get {
                return this.originatingDefaultActionFieldSpecified;
            }
            set {
                this.originatingDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string originatingDefaultTreatmentId {
            get {
                return this.originatingDefaultTreatmentIdField;
            }
            set {
                this.originatingDefaultTreatmentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string originatingDefaultTransferNumber {
            get {
                return this.originatingDefaultTransferNumberField;
            }
            set {
                this.originatingDefaultTransferNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> originatingDefaultCallTimeout {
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redirectingDefaultActionSpecified {
            get {
                return this.redirectingDefaultActionFieldSpecified;
            }
            set {
                this.redirectingDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> redirectingDefaultCallTimeout {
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingDefaultActionSpecified {
            get {
                return this.incomingDefaultActionFieldSpecified;
            }
            set {
                this.incomingDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> incomingDefaultCallTimeout {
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
        public CommunicationBarringIncomingRule[] incomingRule {
            get {
                return this.incomingRuleField;
            }
            set {
                this.incomingRuleField = value;
            }
        }
        
        public CommunicationBarringCallMeNowAction callMeNowDefaultAction {
            get {
                return this.callMeNowDefaultActionField;
            }
            set {
                this.callMeNowDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callMeNowDefaultActionSpecified {
            get {
                return this.callMeNowDefaultActionFieldSpecified;
            }
            set {
                this.callMeNowDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> callMeNowDefaultCallTimeout {
            get {
                return this.callMeNowDefaultCallTimeoutField;
            }
            set {
                this.callMeNowDefaultCallTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callMeNowDefaultCallTimeoutSpecified {
            get {
                return this.callMeNowDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.callMeNowDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
        public CommunicationBarringCallMeNowRule[] callMeNowRule {
            get {
                return this.callMeNowRuleField;
            }
            set {
                this.callMeNowRuleField = value;
            }
        }
    }
}
