namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemHuntGroupGetResponse21 : OCIDataResponse {
        
        private bool removeHuntGroupNameFromCLIDField;
        
        private HuntGroupUniformCallDistributionPolicyScope uniformCallDistributionPolicyScopeField;
        
        private bool allowAgentDeviceInitiatedForwardField;
        
        /// <remarks/>
        public bool removeHuntGroupNameFromCLID {
            get {
                return this.removeHuntGroupNameFromCLIDField;
            }
            set {
                this.removeHuntGroupNameFromCLIDField = value;
            }
        }
        
        /// <remarks/>
        public HuntGroupUniformCallDistributionPolicyScope uniformCallDistributionPolicyScope {
            get {
                return this.uniformCallDistributionPolicyScopeField;
            }
            set {
                this.uniformCallDistributionPolicyScopeField = value;
            }
        }
        
        /// <remarks/>
        public bool allowAgentDeviceInitiatedForward {
            get {
                return this.allowAgentDeviceInitiatedForwardField;
            }
            set {
                this.allowAgentDeviceInitiatedForwardField = value;
            }
        }
    }
}
