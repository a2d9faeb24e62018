namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSystemVoicePortalModifyRequest : OCIRequest {
        
        private string systemVoicePortalIdField;
        
        private string newSystemVoicePortalIdField;
        
        private string nameField;
        
        private string callingLineIdNameField;
        
        private string languageField;
        
        private string timeZoneField;
        
        private string phoneNumberField;
        
        private string publicUserIdentityField;
        
        private string networkVoicePortalNumberField;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginFieldSpecified;
        
        private bool useVoicePortalWizardField;
        
        private bool useVoicePortalWizardFieldSpecified;
        
        private bool becomeDefaultSystemVoicePortalField;
        
        private bool becomeDefaultSystemVoicePortalFieldSpecified;
        
        private bool useVoicePortalDefaultGreetingField;
        
        private bool useVoicePortalDefaultGreetingFieldSpecified;
        
        private LabeledMediaFileResource voicePortalGreetingFileField;
        
        private bool useVoiceMessagingDefaultGreetingField;
        
        private bool useVoiceMessagingDefaultGreetingFieldSpecified;
        
        private LabeledMediaFileResource voiceMessagingGreetingFileField;
        
        public SystemSystemVoicePortalModifyRequest() {
            this.becomeDefaultSystemVoicePortalField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemVoicePortalId {
            get {
                return this.systemVoicePortalIdField;
            }
            set {
                this.systemVoicePortalIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newSystemVoicePortalId {
            get {
                return this.newSystemVoicePortalIdField;
            }
            set {
                this.newSystemVoicePortalIdField = value;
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
        public string callingLineIdName {
            get {
                return this.callingLineIdNameField;
            }
            set {
                this.callingLineIdNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string publicUserIdentity {
            get {
                return this.publicUserIdentityField;
            }
            set {
                this.publicUserIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string networkVoicePortalNumber {
            get {
                return this.networkVoicePortalNumberField;
            }
            set {
                this.networkVoicePortalNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLogin {
            get {
                return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
            }
            set {
                this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginSpecified {
            get {
                return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginFieldSpecified;
            }
            set {
                this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useVoicePortalWizard {
            get {
                return this.useVoicePortalWizardField;
            }
            set {
                this.useVoicePortalWizardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useVoicePortalWizardSpecified {
            get {
                return this.useVoicePortalWizardFieldSpecified;
            }
            set {
                this.useVoicePortalWizardFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool becomeDefaultSystemVoicePortal {
            get {
                return this.becomeDefaultSystemVoicePortalField;
            }
            set {
                this.becomeDefaultSystemVoicePortalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool becomeDefaultSystemVoicePortalSpecified {
            get {
                return this.becomeDefaultSystemVoicePortalFieldSpecified;
            }
            set {
                this.becomeDefaultSystemVoicePortalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useVoicePortalDefaultGreeting {
            get {
                return this.useVoicePortalDefaultGreetingField;
            }
            set {
                this.useVoicePortalDefaultGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useVoicePortalDefaultGreetingSpecified {
            get {
                return this.useVoicePortalDefaultGreetingFieldSpecified;
            }
            set {
                this.useVoicePortalDefaultGreetingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource voicePortalGreetingFile {
            get {
                return this.voicePortalGreetingFileField;
            }
            set {
                this.voicePortalGreetingFileField = value;
            }
        }
        
        /// <remarks/>
        public bool useVoiceMessagingDefaultGreeting {
            get {
                return this.useVoiceMessagingDefaultGreetingField;
            }
            set {
                this.useVoiceMessagingDefaultGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useVoiceMessagingDefaultGreetingSpecified {
            get {
                return this.useVoiceMessagingDefaultGreetingFieldSpecified;
            }
            set {
                this.useVoiceMessagingDefaultGreetingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource voiceMessagingGreetingFile {
            get {
                return this.voiceMessagingGreetingFileField;
            }
            set {
                this.voiceMessagingGreetingFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSystemVoicePortalGetRequest : OCIRequest {
        
        private string systemVoicePortalIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemVoicePortalId {
            get {
                return this.systemVoicePortalIdField;
            }
            set {
                this.systemVoicePortalIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSystemVoicePortalDeleteRequest : OCIRequest {
        
        private string systemVoicePortalIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemVoicePortalId {
            get {
                return this.systemVoicePortalIdField;
            }
            set {
                this.systemVoicePortalIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSystemVoicePortalAddRequest : OCIRequest {
        
        private string systemVoicePortalIdField;
        
        private string nameField;
        
        private string callingLineIdNameField;
        
        private string languageField;
        
        private string timeZoneField;
        
        private string phoneNumberField;
        
        private string publicUserIdentityField;
        
        private string networkVoicePortalNumberField;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
        
        private bool useVoicePortalWizardField;
        
        private bool useVoicePortalDefaultGreetingField;
        
        private LabeledMediaFileResource voicePortalGreetingFileField;
        
        private bool useVoiceMessagingDefaultGreetingField;
        
        private LabeledMediaFileResource voiceMessagingGreetingFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemVoicePortalId {
            get {
                return this.systemVoicePortalIdField;
            }
            set {
                this.systemVoicePortalIdField = value;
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
        public string callingLineIdName {
            get {
                return this.callingLineIdNameField;
            }
            set {
                this.callingLineIdNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string publicUserIdentity {
            get {
                return this.publicUserIdentityField;
            }
            set {
                this.publicUserIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkVoicePortalNumber {
            get {
                return this.networkVoicePortalNumberField;
            }
            set {
                this.networkVoicePortalNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLogin {
            get {
                return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
            }
            set {
                this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField = value;
            }
        }
        
        /// <remarks/>
        public bool useVoicePortalWizard {
            get {
                return this.useVoicePortalWizardField;
            }
            set {
                this.useVoicePortalWizardField = value;
            }
        }
        
        /// <remarks/>
        public bool useVoicePortalDefaultGreeting {
            get {
                return this.useVoicePortalDefaultGreetingField;
            }
            set {
                this.useVoicePortalDefaultGreetingField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource voicePortalGreetingFile {
            get {
                return this.voicePortalGreetingFileField;
            }
            set {
                this.voicePortalGreetingFileField = value;
            }
        }
        
        /// <remarks/>
        public bool useVoiceMessagingDefaultGreeting {
            get {
                return this.useVoiceMessagingDefaultGreetingField;
            }
            set {
                this.useVoiceMessagingDefaultGreetingField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource voiceMessagingGreetingFile {
            get {
                return this.voiceMessagingGreetingFileField;
            }
            set {
                this.voiceMessagingGreetingFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSystemServiceDnDeleteListRequest : OCIRequest {
        
        private string[] phoneNumberField;
        
        private DNRange[] dnRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("phoneNumber", DataType="token")]
        public string[] phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dnRange")]
        public DNRange[] dnRange {
            get {
                return this.dnRangeField;
            }
            set {
                this.dnRangeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSystemServiceDnAddListRequest : OCIRequest {
        
        private string[] phoneNumberField;
        
        private DNRange[] dnRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("phoneNumber", DataType="token")]
        public string[] phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dnRange")]
        public DNRange[] dnRange {
            get {
                return this.dnRangeField;
            }
            set {
                this.dnRangeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSystemServiceCallProcessingPoliciesModifyRequest : OCIRequest {
        
        private bool useMaxSimultaneousCallsField;
        
        private bool useMaxSimultaneousCallsFieldSpecified;
        
        private int maxSimultaneousCallsField;
        
        private bool maxSimultaneousCallsFieldSpecified;
        
        private bool useMaxSimultaneousVideoCallsField;
        
        private bool useMaxSimultaneousVideoCallsFieldSpecified;
        
        private int maxSimultaneousVideoCallsField;
        
        private bool maxSimultaneousVideoCallsFieldSpecified;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private bool useMaxConcurrentRedirectedCallsFieldSpecified;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool maxConcurrentRedirectedCallsFieldSpecified;
        
        private bool useMaxCallTimeForAnsweredCallsField;
        
        private bool useMaxCallTimeForAnsweredCallsFieldSpecified;

        private int maxCallTimeForAnsweredCallsMinutesField;

        private bool maxCallTimeForAnsweredCallsMinutesFieldSpecified;

        /// <remarks/>
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousCallsSpecified {
            get {
                return this.useMaxSimultaneousCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousCallsSpecified {
            get {
                return this.maxSimultaneousCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousVideoCallsSpecified {
            get {
                return this.useMaxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousVideoCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousVideoCallsSpecified {
            get {
                return this.maxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousVideoCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxConcurrentRedirectedCalls {
            get {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentRedirectedCallsSpecified {
            get {
                return this.useMaxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.useMaxConcurrentRedirectedCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentRedirectedCallsSpecified {
            get {
                return this.maxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.maxConcurrentRedirectedCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxCallTimeForAnsweredCallsSpecified {
            get {
                return this.useMaxCallTimeForAnsweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForAnsweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSubscriberModifyLoginParametersRequest : OCIRequest {
        
        private int maxFailedLoginAttemptsField;
        
        private bool maxFailedLoginAttemptsFieldSpecified;
        
        private int minLoginIdLengthField;
        
        private bool minLoginIdLengthFieldSpecified;
        
        /// <remarks/>
        public int maxFailedLoginAttempts {
            get {
                return this.maxFailedLoginAttemptsField;
            }
            set {
                this.maxFailedLoginAttemptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFailedLoginAttemptsSpecified {
            get {
                return this.maxFailedLoginAttemptsFieldSpecified;
            }
            set {
                this.maxFailedLoginAttemptsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int minLoginIdLength {
            get {
                return this.minLoginIdLengthField;
            }
            set {
                this.minLoginIdLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLoginIdLengthSpecified {
            get {
                return this.minLoginIdLengthFieldSpecified;
            }
            set {
                this.minLoginIdLengthFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSubscriberModifyCallProcessingParametersRequest14sp7 : OCIRequest {
        
        private bool isExtendedCallingLineIdActiveField;
        
        private bool isExtendedCallingLineIdActiveFieldSpecified;
        
        private bool isRingTimeOutActiveField;
        
        private bool isRingTimeOutActiveFieldSpecified;
        
        private int ringTimeoutSecondsField;
        
        private bool ringTimeoutSecondsFieldSpecified;
        
        private bool allowEmergencyRemoteOfficeOriginationsField;
        
        private bool allowEmergencyRemoteOfficeOriginationsFieldSpecified;
        
        private int maxNoAnswerNumberOfRingsField;
        
        private bool maxNoAnswerNumberOfRingsFieldSpecified;
        
        private IncomingCallToUserAliasMode incomingCallToUserAliasModeField;
        
        private bool incomingCallToUserAliasModeFieldSpecified;
        
        private bool bypassTerminationLoopDetectionField;
        
        private bool bypassTerminationLoopDetectionFieldSpecified;
        
        private bool honorCLIDBlockingForEmergencyCallsField;
        
        private bool honorCLIDBlockingForEmergencyCallsFieldSpecified;
        
        private bool useUnicodeIdentityNameField;
        
        private bool useUnicodeIdentityNameFieldSpecified;
        
        /// <remarks/>
        public bool isExtendedCallingLineIdActive {
            get {
                return this.isExtendedCallingLineIdActiveField;
            }
            set {
                this.isExtendedCallingLineIdActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExtendedCallingLineIdActiveSpecified {
            get {
                return this.isExtendedCallingLineIdActiveFieldSpecified;
            }
            set {
                this.isExtendedCallingLineIdActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isRingTimeOutActive {
            get {
                return this.isRingTimeOutActiveField;
            }
            set {
                this.isRingTimeOutActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRingTimeOutActiveSpecified {
            get {
                return this.isRingTimeOutActiveFieldSpecified;
            }
            set {
                this.isRingTimeOutActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int ringTimeoutSeconds {
            get {
                return this.ringTimeoutSecondsField;
            }
            set {
                this.ringTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringTimeoutSecondsSpecified {
            get {
                return this.ringTimeoutSecondsFieldSpecified;
            }
            set {
                this.ringTimeoutSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowEmergencyRemoteOfficeOriginations {
            get {
                return this.allowEmergencyRemoteOfficeOriginationsField;
            }
            set {
                this.allowEmergencyRemoteOfficeOriginationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEmergencyRemoteOfficeOriginationsSpecified {
            get {
                return this.allowEmergencyRemoteOfficeOriginationsFieldSpecified;
            }
            set {
                this.allowEmergencyRemoteOfficeOriginationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxNoAnswerNumberOfRings {
            get {
                return this.maxNoAnswerNumberOfRingsField;
            }
            set {
                this.maxNoAnswerNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxNoAnswerNumberOfRingsSpecified {
            get {
                return this.maxNoAnswerNumberOfRingsFieldSpecified;
            }
            set {
                this.maxNoAnswerNumberOfRingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IncomingCallToUserAliasMode incomingCallToUserAliasMode {
            get {
                return this.incomingCallToUserAliasModeField;
            }
            set {
                this.incomingCallToUserAliasModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingCallToUserAliasModeSpecified {
            get {
                return this.incomingCallToUserAliasModeFieldSpecified;
            }
            set {
                this.incomingCallToUserAliasModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool bypassTerminationLoopDetection {
            get {
                return this.bypassTerminationLoopDetectionField;
            }
            set {
                this.bypassTerminationLoopDetectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bypassTerminationLoopDetectionSpecified {
            get {
                return this.bypassTerminationLoopDetectionFieldSpecified;
            }
            set {
                this.bypassTerminationLoopDetectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool honorCLIDBlockingForEmergencyCalls {
            get {
                return this.honorCLIDBlockingForEmergencyCallsField;
            }
            set {
                this.honorCLIDBlockingForEmergencyCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool honorCLIDBlockingForEmergencyCallsSpecified {
            get {
                return this.honorCLIDBlockingForEmergencyCallsFieldSpecified;
            }
            set {
                this.honorCLIDBlockingForEmergencyCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useUnicodeIdentityName {
            get {
                return this.useUnicodeIdentityNameField;
            }
            set {
                this.useUnicodeIdentityNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useUnicodeIdentityNameSpecified {
            get {
                return this.useUnicodeIdentityNameFieldSpecified;
            }
            set {
                this.useUnicodeIdentityNameFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMPPModifyRequest : OCIRequest {
        
        private string primarySMPPServerNetAddressField;
        
        private int primarySMPPPortField;
        
        private bool primarySMPPPortFieldSpecified;
        
        private string secondarySMPPServerNetAddressField;
        
        private int secondarySMPPPortField;
        
        private bool secondarySMPPPortFieldSpecified;
        
        private string systemIdField;
        
        private string passwordField;
        
        private SMPPVersion versionField;
        
        private bool versionFieldSpecified;
        
        private string systemTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string primarySMPPServerNetAddress {
            get {
                return this.primarySMPPServerNetAddressField;
            }
            set {
                this.primarySMPPServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int primarySMPPPort {
            get {
                return this.primarySMPPPortField;
            }
            set {
                this.primarySMPPPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primarySMPPPortSpecified {
            get {
                return this.primarySMPPPortFieldSpecified;
            }
            set {
                this.primarySMPPPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string secondarySMPPServerNetAddress {
            get {
                return this.secondarySMPPServerNetAddressField;
            }
            set {
                this.secondarySMPPServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int secondarySMPPPort {
            get {
                return this.secondarySMPPPortField;
            }
            set {
                this.secondarySMPPPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secondarySMPPPortSpecified {
            get {
                return this.secondarySMPPPortFieldSpecified;
            }
            set {
                this.secondarySMPPPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string systemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public SMPPVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string systemType {
            get {
                return this.systemTypeField;
            }
            set {
                this.systemTypeField = value;
            }
        }
    }
}
