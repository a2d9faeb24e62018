namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetResponse14 : OCIDataResponse {
        
        private bool realDeleteForImapField;
        
        private bool useDnInMailBodyField;
        
        private bool useShortSubjectLineField;
        
        private int maxGreetingLengthMinutesField;
        
        private int maxMessageLengthMinutesField;
        
        private int maxMailboxLengthMinutesField;
        
        private bool doesMessageAgeField;
        
        private int holdPeriodDaysField;
        
        private string mailServerNetAddressField;
        
        private VoiceMessagingMailServerProtocol mailServerProtocolField;
        
        private string defaultDeliveryFromAddressField;
        
        private string defaultNotificationFromAddressField;
        
        private string defaultVoicePortalLockoutFromAddressField;
        
        private bool useOutgoingMWIOnSMDIField;
        
        private int mwiDelayInSecondsField;
        
        private SystemVoicePortalScope voicePortalScopeField;
        
        private bool enterpriseVoicePortalLicensedField;
        
        private bool networkWideMessagingField;
        
        private bool useExternalRoutingField;
        
        private string defaultExternalRoutingAddressField;
        
        public bool realDeleteForImap {
            get {
                return this.realDeleteForImapField;
            }
            set {
                this.realDeleteForImapField = value;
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
        
        public bool useShortSubjectLine {
            get {
                return this.useShortSubjectLineField;
            }
            set {
                this.useShortSubjectLineField = value;
            }
        }
        
        public int maxGreetingLengthMinutes {
            get {
                return this.maxGreetingLengthMinutesField;
            }
            set {
                this.maxGreetingLengthMinutesField = value;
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
        
        public int maxMailboxLengthMinutes {
            get {
                return this.maxMailboxLengthMinutesField;
            }
            set {
                this.maxMailboxLengthMinutesField = value;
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
        
        public int holdPeriodDays {
            get {
                return this.holdPeriodDaysField;
            }
            set {
                this.holdPeriodDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        public int mwiDelayInSeconds {
            get {
                return this.mwiDelayInSecondsField;
            }
            set {
                this.mwiDelayInSecondsField = value;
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
        
        public bool enterpriseVoicePortalLicensed {
            get {
                return this.enterpriseVoicePortalLicensedField;
            }
            set {
                this.enterpriseVoicePortalLicensedField = value;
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
        
        public bool useExternalRouting {
            get {
                return this.useExternalRoutingField;
            }
            set {
                this.useExternalRoutingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultExternalRoutingAddress {
            get {
                return this.defaultExternalRoutingAddressField;
            }
            set {
                this.defaultExternalRoutingAddressField = value;
            }
        }
    }
}
