namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderVoiceMessagingGroupModifyVoicePortalRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private ServiceProviderVoicePortalScope voicePortalScopeField;
        
        private bool voicePortalScopeFieldSpecified;
        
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
        public ServiceProviderVoicePortalScope voicePortalScope {
            get {
                return this.voicePortalScopeField;
            }
            set {
                this.voicePortalScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalScopeSpecified {
            get {
                return this.voicePortalScopeFieldSpecified;
            }
            set {
                this.voicePortalScopeFieldSpecified = value;
            }
        }
    }
}
