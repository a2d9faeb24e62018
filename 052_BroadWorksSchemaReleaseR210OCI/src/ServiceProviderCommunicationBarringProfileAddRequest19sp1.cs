namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderCommunicationBarringProfileAddRequest19sp1 : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
        private string descriptionField;
        
        private CommunicationBarringOriginatingAction originatingDefaultActionField;
        
        private string originatingDefaultTreatmentIdField;
        
        private string originatingDefaultTransferNumberField;
        
        private int originatingDefaultCallTimeoutField;
        
        private bool originatingDefaultCallTimeoutFieldSpecified;
        
        private ServiceProviderCommunicationBarringHierarchicalOriginatingRule[] originatingRuleField;
        
        private CommunicationBarringRedirectingAction redirectingDefaultActionField;
        
        private int redirectingDefaultCallTimeoutField;
        
        private bool redirectingDefaultCallTimeoutFieldSpecified;
        
        private ServiceProviderCommunicationBarringHierarchicalRedirectingRule[] redirectingRuleField;
        
        private CommunicationBarringCallMeNowAction callMeNowDefaultActionField;
        
        private int callMeNowDefaultCallTimeoutField;
        
        private bool callMeNowDefaultCallTimeoutFieldSpecified;
        
        private ServiceProviderCommunicationBarringHierarchicalCallMeNowRule[] callMeNowRuleField;
        
        private CommunicationBarringIncomingAction incomingDefaultActionField;
        
        private int incomingDefaultCallTimeoutField;
        
        private bool incomingDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringIncomingRule19sp1[] incomingRuleField;
        
        private bool becomeDefaultField;
        
        private bool applyToAttendedCallTransfersField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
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
        public ServiceProviderCommunicationBarringHierarchicalOriginatingRule[] originatingRule {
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
        public ServiceProviderCommunicationBarringHierarchicalRedirectingRule[] redirectingRule {
            get {
                return this.redirectingRuleField;
            }
            set {
                this.redirectingRuleField = value;
            }
        }
        
        /// <remarks/>
        public CommunicationBarringCallMeNowAction callMeNowDefaultAction {
            get {
                return this.callMeNowDefaultActionField;
            }
            set {
                this.callMeNowDefaultActionField = value;
            }
        }
        
        /// <remarks/>
        public int callMeNowDefaultCallTimeout {
            get {
                return this.callMeNowDefaultCallTimeoutField;
            }
            set {
                this.callMeNowDefaultCallTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callMeNowDefaultCallTimeoutSpecified {
            get {
                return this.callMeNowDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.callMeNowDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callMeNowRule")]
        public ServiceProviderCommunicationBarringHierarchicalCallMeNowRule[] callMeNowRule {
            get {
                return this.callMeNowRuleField;
            }
            set {
                this.callMeNowRuleField = value;
            }
        }
        
        /// <remarks/>
        public CommunicationBarringIncomingAction incomingDefaultAction {
            get {
                return this.incomingDefaultActionField;
            }
            set {
                this.incomingDefaultActionField = value;
            }
        }
        
        /// <remarks/>
        public int incomingDefaultCallTimeout {
            get {
                return this.incomingDefaultCallTimeoutField;
            }
            set {
                this.incomingDefaultCallTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingDefaultCallTimeoutSpecified {
            get {
                return this.incomingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.incomingDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("incomingRule")]
        public CommunicationBarringIncomingRule19sp1[] incomingRule {
            get {
                return this.incomingRuleField;
            }
            set {
                this.incomingRuleField = value;
            }
        }
        
        /// <remarks/>
        public bool becomeDefault {
            get {
                return this.becomeDefaultField;
            }
            set {
                this.becomeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public bool applyToAttendedCallTransfers {
            get {
                return this.applyToAttendedCallTransfersField;
            }
            set {
                this.applyToAttendedCallTransfersField = value;
            }
        }
    }
}
