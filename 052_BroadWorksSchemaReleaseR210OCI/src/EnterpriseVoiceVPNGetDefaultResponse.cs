namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to EnterpriseVoiceVPNGetDefaultRequest.
    ///The response contains the default attributes for enterprise voice VPN service.
    ///This information is available to administrators and resellers.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseVoiceVPNGetDefaultResponse : OCIDataResponse {
        
        private EnterpriseVoiceVPNPolicySelection[] policySelectionField;
        
        private EnterpriseVoiceVPNDigitManipulationOperation[] digitManipulationOperationField;
        
        private string[] routeGroupIdField;
        
        private EnterpriseVoiceVPNTreatmentEntry[] treatmentField;

        [System.Xml.Serialization.XmlElementAttribute("policySelection")]
        public EnterpriseVoiceVPNPolicySelection[] policySelection {
            get {
                return this.policySelectionField;
            }
            set {
                this.policySelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("digitManipulationOperation")]
        public EnterpriseVoiceVPNDigitManipulationOperation[] digitManipulationOperation {
            get {
                return this.digitManipulationOperationField;
            }
            set {
                this.digitManipulationOperationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("routeGroupId", DataType="token")]
        public string[] routeGroupId {
            get {
                return this.routeGroupIdField;
            }
            set {
                this.routeGroupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("treatment")]
        public EnterpriseVoiceVPNTreatmentEntry[] treatment {
            get {
                return this.treatmentField;
            }
            set {
                this.treatmentField = value;
            }
        }
    }
}
