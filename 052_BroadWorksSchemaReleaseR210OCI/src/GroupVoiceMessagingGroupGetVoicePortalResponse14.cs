using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupGetVoicePortalResponse14 : OCIDataResponse {
        
        private string serviceUserIdField;
        
        private ServiceInstanceReadProfile serviceInstanceProfileField;

        private bool isActiveField;
        
        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
        
        private bool useVoicePortalWizardField;

        private VoicePortalExternalRoutingScope voicePortalExternalRoutingScopeField;
        
        private bool useExternalRoutingField;
        
        private string externalRoutingAddressField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        public ServiceInstanceReadProfile serviceInstanceProfile {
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string externalRoutingAddress {
            get {
                return this.externalRoutingAddressField;
            }
            set {
                this.externalRoutingAddressField = value;
            }
        }
    }
}
