namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupGetVoicePortalResponse21sp1 : OCIDataResponse
    {

        private string serviceUserIdField;

        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;

        private bool isActiveField;

        private bool enableExtendedScopeField;

        private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;

        private bool useVoicePortalWizardField;

        private VoicePortalExternalRoutingScope voicePortalExternalRoutingScopeField;

        private bool useExternalRoutingField;

        private string externalRoutingAddressField;

        private string homeZoneNameField;

        private string networkClassOfServiceField;

        private bool expressModeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }

        /// <remarks/>
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }

        /// <remarks/>
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        public bool enableExtendedScope
        {
            get
            {
                return this.enableExtendedScopeField;
            }
            set
            {
                this.enableExtendedScopeField = value;
            }
        }

        /// <remarks/>
        public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLogin
        {
            get
            {
                return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
            }
            set
            {
                this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField = value;
            }
        }

        /// <remarks/>
        public bool useVoicePortalWizard
        {
            get
            {
                return this.useVoicePortalWizardField;
            }
            set
            {
                this.useVoicePortalWizardField = value;
            }
        }

        /// <remarks/>
        public VoicePortalExternalRoutingScope voicePortalExternalRoutingScope
        {
            get
            {
                return this.voicePortalExternalRoutingScopeField;
            }
            set
            {
                this.voicePortalExternalRoutingScopeField = value;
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
        public string externalRoutingAddress
        {
            get
            {
                return this.externalRoutingAddressField;
            }
            set
            {
                this.externalRoutingAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string homeZoneName
        {
            get
            {
                return this.homeZoneNameField;
            }
            set
            {
                this.homeZoneNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string networkClassOfService
        {
            get
            {
                return this.networkClassOfServiceField;
            }
            set
            {
                this.networkClassOfServiceField = value;
            }
        }

        /// <remarks/>
        public bool expressMode
        {
            get
            {
                return this.expressModeField;
            }
            set
            {
                this.expressModeField = value;
            }
        }
    }
}
