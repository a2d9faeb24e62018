namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupModifyVoicePortalRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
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
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public ServiceInstanceModifyProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableExtendedScope {
            get {
                return this.enableExtendedScopeField;
            }
            set {
                this.enableExtendedScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExtendedScopeSpecified {
            get {
                return this.enableExtendedScopeFieldSpecified;
            }
            set {
                this.enableExtendedScopeFieldSpecified = value;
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
        public VoicePortalExternalRoutingScope voicePortalExternalRoutingScope {
            get {
                return this.voicePortalExternalRoutingScopeField;
            }
            set {
                this.voicePortalExternalRoutingScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalExternalRoutingScopeSpecified {
            get {
                return this.voicePortalExternalRoutingScopeFieldSpecified;
            }
            set {
                this.voicePortalExternalRoutingScopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useExternalRouting {
            get {
                return this.useExternalRoutingField;
            }
            set {
                this.useExternalRoutingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useExternalRoutingSpecified {
            get {
                return this.useExternalRoutingFieldSpecified;
            }
            set {
                this.useExternalRoutingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string externalRoutingAddress {
            get {
                return this.externalRoutingAddressField;
            }
            set {
                this.externalRoutingAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string homeZoneName {
            get {
                return this.homeZoneNameField;
            }
            set {
                this.homeZoneNameField = value;
            }
        }
    }
}
