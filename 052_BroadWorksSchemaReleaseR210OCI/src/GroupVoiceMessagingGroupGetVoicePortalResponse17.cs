namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <comment>
    /// Response to GroupVoiceMessagingGroupGetVoicePortalRequest17.
    /// Contains the Group Voice Portal settings.
    ///
    /// Replaced By: GroupVoiceMessagingGroupGetVoicePortalResponse17sp4 in
    /// AS data mode
    /// The following data elements are only used in AS data mode:
    ///   useExternalRouting and externalRoutingAddress 
    /// </comment>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupGetVoicePortalResponse17 : OCIDataResponse {
        
        private string serviceUserIdField;
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private bool isActiveField;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
        
        private bool useVoicePortalWizardField;
        
        private VoicePortalExternalRoutingScope voicePortalExternalRoutingScopeField;
        
        private bool useExternalRoutingField;
        
        private string externalRoutingAddressField;
        
        private string homeZoneNameField;
        
        /// <comment>
        /// User Identity.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <comment>
        /// Service Details.
        /// </comment>
        public ServiceInstanceReadProfile17 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <comment>
        /// Indicates if the service is currently active for this user.
        /// </comment>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <comment>
        /// Indicates if the service allows user identification by phone number or voice
        /// mail aliases on login.
        /// </comment>
        public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLogin {
            get {
                return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
            }
            set {
                this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether the user will be presented with the Voice Portal Wizard. 
        /// </comment>
        public bool useVoicePortalWizard {
            get {
                return this.useVoicePortalWizardField;
            }
            set {
                this.useVoicePortalWizardField = value;
            }
        }
        
        /// <comment>
        /// Specifies the scope (Zone or User) over which the external routing settings apply.
        /// </comment>
        public VoicePortalExternalRoutingScope voicePortalExternalRoutingScope {
            get {
                return this.voicePortalExternalRoutingScopeField;
            }
            set {
                this.voicePortalExternalRoutingScopeField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether the voice messaging platform will forward the call to an
        /// external application.
        /// </comment>
        public bool useExternalRouting {
            get {
                return this.useExternalRoutingField;
            }
            set {
                this.useExternalRoutingField = value;
            }
        }
        
        /// <comment>
        /// Address to use if external routing is enabled.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string externalRoutingAddress {
            get {
                return this.externalRoutingAddressField;
            }
            set {
                this.externalRoutingAddressField = value;
            }
        }
        
        /// <comment>
        /// Name of the Voice Portal Zone that the user belongs to. 
        /// homeZoneName is supported only in AS configuration mode when 
        /// voicePortalExternalRoutingScope is UserSpecific. In EX 
        /// configuration mode the user voice portal is always a member of the
        /// Default zone.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
