namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetResponse21 : OCIDataResponse
    {

        private bool realDeleteForImapField;

        private bool useDnInMailBodyField;

        private bool useShortSubjectLineField;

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

        private bool vmOnlySystemField;

        private int clientInitiatedMailServerSessionTimeoutMinutesField;

        private VoiceMessagingRecordingAudioFileFormat recordingAudioFileFormatField;

        /// <remarks/>
        public bool realDeleteForImap
        {
            get
            {
                return this.realDeleteForImapField;
            }
            set
            {
                this.realDeleteForImapField = value;
            }
        }

        /// <remarks/>
        public bool useDnInMailBody
        {
            get
            {
                return this.useDnInMailBodyField;
            }
            set
            {
                this.useDnInMailBodyField = value;
            }
        }

        /// <remarks/>
        public bool useShortSubjectLine
        {
            get
            {
                return this.useShortSubjectLineField;
            }
            set
            {
                this.useShortSubjectLineField = value;
            }
        }

        /// <remarks/>
        public int maxMessageLengthMinutes
        {
            get
            {
                return this.maxMessageLengthMinutesField;
            }
            set
            {
                this.maxMessageLengthMinutesField = value;
            }
        }

        /// <remarks/>
        public int maxMailboxLengthMinutes
        {
            get
            {
                return this.maxMailboxLengthMinutesField;
            }
            set
            {
                this.maxMailboxLengthMinutesField = value;
            }
        }

        /// <remarks/>
        public bool doesMessageAge
        {
            get
            {
                return this.doesMessageAgeField;
            }
            set
            {
                this.doesMessageAgeField = value;
            }
        }

        /// <remarks/>
        public int holdPeriodDays
        {
            get
            {
                return this.holdPeriodDaysField;
            }
            set
            {
                this.holdPeriodDaysField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string mailServerNetAddress
        {
            get
            {
                return this.mailServerNetAddressField;
            }
            set
            {
                this.mailServerNetAddressField = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingMailServerProtocol mailServerProtocol
        {
            get
            {
                return this.mailServerProtocolField;
            }
            set
            {
                this.mailServerProtocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string defaultDeliveryFromAddress
        {
            get
            {
                return this.defaultDeliveryFromAddressField;
            }
            set
            {
                this.defaultDeliveryFromAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string defaultNotificationFromAddress
        {
            get
            {
                return this.defaultNotificationFromAddressField;
            }
            set
            {
                this.defaultNotificationFromAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string defaultVoicePortalLockoutFromAddress
        {
            get
            {
                return this.defaultVoicePortalLockoutFromAddressField;
            }
            set
            {
                this.defaultVoicePortalLockoutFromAddressField = value;
            }
        }

        /// <remarks/>
        public bool useOutgoingMWIOnSMDI
        {
            get
            {
                return this.useOutgoingMWIOnSMDIField;
            }
            set
            {
                this.useOutgoingMWIOnSMDIField = value;
            }
        }

        /// <remarks/>
        public int mwiDelayInSeconds
        {
            get
            {
                return this.mwiDelayInSecondsField;
            }
            set
            {
                this.mwiDelayInSecondsField = value;
            }
        }

        /// <remarks/>
        public SystemVoicePortalScope voicePortalScope
        {
            get
            {
                return this.voicePortalScopeField;
            }
            set
            {
                this.voicePortalScopeField = value;
            }
        }

        /// <remarks/>
        public bool enterpriseVoicePortalLicensed
        {
            get
            {
                return this.enterpriseVoicePortalLicensedField;
            }
            set
            {
                this.enterpriseVoicePortalLicensedField = value;
            }
        }

        /// <remarks/>
        public bool networkWideMessaging
        {
            get
            {
                return this.networkWideMessagingField;
            }
            set
            {
                this.networkWideMessagingField = value;
            }
        }

        /// <remarks/>
        public bool useExternalRouting
        {
            get
            {
                return this.useExternalRoutingField;
            }
            set
            {
                this.useExternalRoutingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string defaultExternalRoutingAddress
        {
            get
            {
                return this.defaultExternalRoutingAddressField;
            }
            set
            {
                this.defaultExternalRoutingAddressField = value;
            }
        }

        /// <remarks/>
        public bool vmOnlySystem
        {
            get
            {
                return this.vmOnlySystemField;
            }
            set
            {
                this.vmOnlySystemField = value;
            }
        }

        /// <remarks/>
        public int clientInitiatedMailServerSessionTimeoutMinutes
        {
            get
            {
                return this.clientInitiatedMailServerSessionTimeoutMinutesField;
            }
            set
            {
                this.clientInitiatedMailServerSessionTimeoutMinutesField = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingRecordingAudioFileFormat recordingAudioFileFormat
        {
            get
            {
                return this.recordingAudioFileFormatField;
            }
            set
            {
                this.recordingAudioFileFormatField = value;
            }
        }
    }
}
