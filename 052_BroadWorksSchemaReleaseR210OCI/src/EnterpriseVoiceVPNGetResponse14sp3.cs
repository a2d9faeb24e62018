namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to the EnterpriseVoiceVPNGetRequest14sp3.
    ///Contains the enterprise voice VPN settings.
    ///isActive indicates the status of the enterprise voice VPN service defined by the VPN identifier.
    ///defaultSelection indicates the setting to select a VPN by default.   
    ///e164Selection indicates the VPN selection criteria for E.164 numbers.
    ///usePhoneContext specifies whether or not the VPN should use the phone context in the Request-URI.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseVoiceVPNGetResponse14sp3 : OCIDataResponse {
        
        private bool isActiveField;
        
        private EnterpriseVoiceVPNDefaultSelection defaultSelectionField;
        
        private EnterpriseVoiceVPNNonMatchingE164NumberSelection e164SelectionField;
        
        private bool usePhoneContextField;

        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public EnterpriseVoiceVPNDefaultSelection defaultSelection {
            get {
                return this.defaultSelectionField;
            }
            set {
                this.defaultSelectionField = value;
            }
        }
        
        public EnterpriseVoiceVPNNonMatchingE164NumberSelection e164Selection {
            get {
                return this.e164SelectionField;
            }
            set {
                this.e164SelectionField = value;
            }
        }
        
        public bool usePhoneContext {
            get {
                return this.usePhoneContextField;
            }
            set {
                this.usePhoneContextField = value;
            }
        }
    }
}
