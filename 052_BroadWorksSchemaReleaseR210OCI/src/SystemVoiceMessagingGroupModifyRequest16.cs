namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupModifyRequest16 : OCIRequest {
        
        private bool realDeleteForImapField;
        
        private bool realDeleteForImapFieldSpecified;
        
        private bool useDnInMailBodyField;
        
        private bool useDnInMailBodyFieldSpecified;
        
        private bool useShortSubjectLineField;
        
        private bool useShortSubjectLineFieldSpecified;
        
        private int maxMessageLengthMinutesField;
        
        private bool maxMessageLengthMinutesFieldSpecified;
        
        private int maxMailboxLengthMinutesField;
        
        private bool maxMailboxLengthMinutesFieldSpecified;
        
        private bool doesMessageAgeField;
        
        private bool doesMessageAgeFieldSpecified;
        
        private int holdPeriodDaysField;
        
        private bool holdPeriodDaysFieldSpecified;
        
        private string mailServerNetAddressField;
        
        private VoiceMessagingMailServerProtocol mailServerProtocolField;
        
        private bool mailServerProtocolFieldSpecified;
        
        private string defaultDeliveryFromAddressField;
        
        private string defaultNotificationFromAddressField;
        
        private string defaultVoicePortalLockoutFromAddressField;
        
        private bool useOutgoingMWIOnSMDIField;
        
        private bool useOutgoingMWIOnSMDIFieldSpecified;
        
        private int mwiDelayInSecondsField;
        
        private bool mwiDelayInSecondsFieldSpecified;
        
        private SystemVoicePortalScope voicePortalScopeField;
        
        private bool voicePortalScopeFieldSpecified;
        
        private bool networkWideMessagingField;
        
        private bool networkWideMessagingFieldSpecified;
        
        private bool useExternalRoutingField;
        
        private bool useExternalRoutingFieldSpecified;
        
        private string defaultExternalRoutingAddressField;
        
        private bool vmOnlySystemField;
        
        private bool vmOnlySystemFieldSpecified;
        
        public bool realDeleteForImap {
            get {
                return this.realDeleteForImapField;
            }
            set {
                this.realDeleteForImapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool realDeleteForImapSpecified {
            get {
                return this.realDeleteForImapFieldSpecified;
            }
            set {
                this.realDeleteForImapFieldSpecified = value;
            }
        }
        
        public bool useDnInMailBody {
            get {
                return this.useDnInMailBodyField;
            }
            set {
                this.useDnInMailBodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useDnInMailBodySpecified {
            get {
                return this.useDnInMailBodyFieldSpecified;
            }
            set {
                this.useDnInMailBodyFieldSpecified = value;
            }
        }
        
        public bool useShortSubjectLine {
            get {
                return this.useShortSubjectLineField;
            }
            set {
                this.useShortSubjectLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useShortSubjectLineSpecified {
            get {
                return this.useShortSubjectLineFieldSpecified;
            }
            set {
                this.useShortSubjectLineFieldSpecified = value;
            }
        }
        
        public int maxMessageLengthMinutes {
            get {
                return this.maxMessageLengthMinutesField;
            }
            set {
                this.maxMessageLengthMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMessageLengthMinutesSpecified {
            get {
                return this.maxMessageLengthMinutesFieldSpecified;
            }
            set {
                this.maxMessageLengthMinutesFieldSpecified = value;
            }
        }
        
        public int maxMailboxLengthMinutes {
            get {
                return this.maxMailboxLengthMinutesField;
            }
            set {
                this.maxMailboxLengthMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMailboxLengthMinutesSpecified {
            get {
                return this.maxMailboxLengthMinutesFieldSpecified;
            }
            set {
                this.maxMailboxLengthMinutesFieldSpecified = value;
            }
        }
        
        public bool doesMessageAge {
            get {
                return this.doesMessageAgeField;
            }
            set {
                this.doesMessageAgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesMessageAgeSpecified {
            get {
                return this.doesMessageAgeFieldSpecified;
            }
            set {
                this.doesMessageAgeFieldSpecified = value;
            }
        }
        
        public int holdPeriodDays {
            get {
                return this.holdPeriodDaysField;
            }
            set {
                this.holdPeriodDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdPeriodDaysSpecified {
            get {
                return this.holdPeriodDaysFieldSpecified;
            }
            set {
                this.holdPeriodDaysFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string mailServerNetAddress {
            get {
                return this.mailServerNetAddressField;
            }
            set {
                this.mailServerNetAddressField = value;
            }
        }
        
        public VoiceMessagingMailServerProtocol mailServerProtocol {
            get {
                return this.mailServerProtocolField;
            }
            set {
                this.mailServerProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mailServerProtocolSpecified {
            get {
                return this.mailServerProtocolFieldSpecified;
            }
            set {
                this.mailServerProtocolFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDeliveryFromAddress {
            get {
                return this.defaultDeliveryFromAddressField;
            }
            set {
                this.defaultDeliveryFromAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultNotificationFromAddress {
            get {
                return this.defaultNotificationFromAddressField;
            }
            set {
                this.defaultNotificationFromAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultVoicePortalLockoutFromAddress {
            get {
                return this.defaultVoicePortalLockoutFromAddressField;
            }
            set {
                this.defaultVoicePortalLockoutFromAddressField = value;
            }
        }
        
        public bool useOutgoingMWIOnSMDI {
            get {
                return this.useOutgoingMWIOnSMDIField;
            }
            set {
                this.useOutgoingMWIOnSMDIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useOutgoingMWIOnSMDISpecified {
            get {
                return this.useOutgoingMWIOnSMDIFieldSpecified;
            }
            set {
                this.useOutgoingMWIOnSMDIFieldSpecified = value;
            }
        }
        
        public int mwiDelayInSeconds {
            get {
                return this.mwiDelayInSecondsField;
            }
            set {
                this.mwiDelayInSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mwiDelayInSecondsSpecified {
            get {
                return this.mwiDelayInSecondsFieldSpecified;
            }
            set {
                this.mwiDelayInSecondsFieldSpecified = value;
            }
        }
        
        public SystemVoicePortalScope voicePortalScope {
            get {
                return this.voicePortalScopeField;
            }
            set {
                this.voicePortalScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalScopeSpecified {
            get {
                return this.voicePortalScopeFieldSpecified;
            }
            set {
                this.voicePortalScopeFieldSpecified = value;
            }
        }
        
        public bool networkWideMessaging {
            get {
                return this.networkWideMessagingField;
            }
            set {
                this.networkWideMessagingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkWideMessagingSpecified {
            get {
                return this.networkWideMessagingFieldSpecified;
            }
            set {
                this.networkWideMessagingFieldSpecified = value;
            }
        }
        
        public bool useExternalRouting {
            get {
                return this.useExternalRoutingField;
            }
            set {
                this.useExternalRoutingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useExternalRoutingSpecified {
            get {
                return this.useExternalRoutingFieldSpecified;
            }
            set {
                this.useExternalRoutingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string defaultExternalRoutingAddress {
            get {
                return this.defaultExternalRoutingAddressField;
            }
            set {
                this.defaultExternalRoutingAddressField = value;
            }
        }
        
        public bool vmOnlySystem {
            get {
                return this.vmOnlySystemField;
            }
            set {
                this.vmOnlySystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmOnlySystemSpecified {
            get {
                return this.vmOnlySystemFieldSpecified;
            }
            set {
                this.vmOnlySystemFieldSpecified = value;
            }
        }
    }
}
