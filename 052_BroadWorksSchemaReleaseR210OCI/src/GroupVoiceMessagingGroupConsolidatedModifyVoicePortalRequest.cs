namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceMessagingGroupConsolidatedModifyVoicePortalRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private UnassignPhoneNumbersLevel unassignPhoneNumbersField;
        
        private bool unassignPhoneNumbersFieldSpecified;
        
        private bool addPhoneNumberToGroupField;
        
        private bool addPhoneNumberToGroupFieldSpecified;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private bool enableExtendedScopeField;
        
        private bool enableExtendedScopeFieldSpecified;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginFieldSpecified;
        
        private bool useVoicePortalWizardField;
        
        private bool useVoicePortalWizardFieldSpecified;
        
        private VoicePortalExternalRoutingScope voicePortalExternalRoutingScopeField;
        
        private bool voicePortalExternalRoutingScopeFieldSpecified;
        
        private bool useExternalRoutingField;
        
        private bool useExternalRoutingFieldSpecified;
        
        private string externalRoutingAddressField;
        
        private string homeZoneNameField;
        
        private string networkClassOfServiceField;
        
        private VoiceMessagingBrandingSelection voicePortalGreetingSelectionField;
        
        private bool voicePortalGreetingSelectionFieldSpecified;
        
        private AnnouncementFileKey voicePortalGreetingFileField;
        
        private VoiceMessagingBrandingSelection voiceMessagingGreetingSelectionField;
        
        private bool voiceMessagingGreetingSelectionFieldSpecified;
        
        private AnnouncementFileKey voiceMessagingGreetingFileField;
        
        public GroupVoiceMessagingGroupConsolidatedModifyVoicePortalRequest() {
            this.addPhoneNumberToGroupField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        public UnassignPhoneNumbersLevel unassignPhoneNumbers {
            get {
                return this.unassignPhoneNumbersField;
            }
            set {
                this.unassignPhoneNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unassignPhoneNumbersSpecified {
            get {
                return this.unassignPhoneNumbersFieldSpecified;
            }
            set {
                this.unassignPhoneNumbersFieldSpecified = value;
            }
        }
        
        public bool addPhoneNumberToGroup {
            get {
                return this.addPhoneNumberToGroupField;
            }
            set {
                this.addPhoneNumberToGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addPhoneNumberToGroupSpecified {
            get {
                return this.addPhoneNumberToGroupFieldSpecified;
            }
            set {
                this.addPhoneNumberToGroupFieldSpecified = value;
            }
        }
        
        public ServiceInstanceModifyProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        public bool enableExtendedScope {
            get {
                return this.enableExtendedScopeField;
            }
            set {
                this.enableExtendedScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExtendedScopeSpecified {
            get {
                return this.enableExtendedScopeFieldSpecified;
            }
            set {
                this.enableExtendedScopeFieldSpecified = value;
            }
        }
        
        public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLogin {
            get {
                return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
            }
            set {
                this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginSpecified {
            get {
                return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginFieldSpecified;
            }
            set {
                this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginFieldSpecified = value;
            }
        }
        
        public bool useVoicePortalWizard {
            get {
                return this.useVoicePortalWizardField;
            }
            set {
                this.useVoicePortalWizardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useVoicePortalWizardSpecified {
            get {
                return this.useVoicePortalWizardFieldSpecified;
            }
            set {
                this.useVoicePortalWizardFieldSpecified = value;
            }
        }
        
        public VoicePortalExternalRoutingScope voicePortalExternalRoutingScope {
            get {
                return this.voicePortalExternalRoutingScopeField;
            }
            set {
                this.voicePortalExternalRoutingScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalExternalRoutingScopeSpecified {
            get {
                return this.voicePortalExternalRoutingScopeFieldSpecified;
            }
            set {
                this.voicePortalExternalRoutingScopeFieldSpecified = value;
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
        public string externalRoutingAddress {
            get {
                return this.externalRoutingAddressField;
            }
            set {
                this.externalRoutingAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string homeZoneName {
            get {
                return this.homeZoneNameField;
            }
            set {
                this.homeZoneNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        
        public VoiceMessagingBrandingSelection voicePortalGreetingSelection {
            get {
                return this.voicePortalGreetingSelectionField;
            }
            set {
                this.voicePortalGreetingSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalGreetingSelectionSpecified {
            get {
                return this.voicePortalGreetingSelectionFieldSpecified;
            }
            set {
                this.voicePortalGreetingSelectionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileKey voicePortalGreetingFile {
            get {
                return this.voicePortalGreetingFileField;
            }
            set {
                this.voicePortalGreetingFileField = value;
            }
        }
        
        public VoiceMessagingBrandingSelection voiceMessagingGreetingSelection {
            get {
                return this.voiceMessagingGreetingSelectionField;
            }
            set {
                this.voiceMessagingGreetingSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceMessagingGreetingSelectionSpecified {
            get {
                return this.voiceMessagingGreetingSelectionFieldSpecified;
            }
            set {
                this.voiceMessagingGreetingSelectionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileKey voiceMessagingGreetingFile {
            get {
                return this.voiceMessagingGreetingFileField;
            }
            set {
                this.voiceMessagingGreetingFileField = value;
            }
        }
    }
}
