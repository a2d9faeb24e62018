using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{

    /// <summary>
    /// The group's Voice Portal object contains settings for the Voice Portals.
    /// 
    /// The response is either a GroupVoiceMessagingGroupGetVoicePortalResponse17sp4 or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupVoiceMessagingGroupGetVoicePortalResponse17sp4 : OCIDataResponse {
        
        private string serviceUserIdField;
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private bool isActiveField;
        
        private bool enableExtendedScopeField;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
        
        private bool useVoicePortalWizardField;
        
        private VoicePortalExternalRoutingScope voicePortalExternalRoutingScopeField;
        
        private bool useExternalRoutingField;
        
        private string externalRoutingAddressField;

        private string homeZoneNameField;

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        public ServiceInstanceReadProfile17 serviceInstanceProfile {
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
        
        public bool enableExtendedScope {
            get {
                return this.enableExtendedScopeField;
            }
            set {
                this.enableExtendedScopeField = value;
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

        public bool useVoicePortalWizard {
            get {
                return this.useVoicePortalWizardField;
            }
            set {
                this.useVoicePortalWizardField = value;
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

        public bool useExternalRouting {
            get {
                return this.useExternalRoutingField;
            }
            set {
                this.useExternalRoutingField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string externalRoutingAddress {
            get {
                return this.externalRoutingAddressField;
            }
            set {
                this.externalRoutingAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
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
