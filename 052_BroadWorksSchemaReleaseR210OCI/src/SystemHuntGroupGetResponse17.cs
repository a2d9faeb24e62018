namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemHuntGroupGetResponse17 : OCIDataResponse {
        
        private bool anonymousInsteadOfPrivateCLIDField;
        
        private bool removeHuntGroupNameFromCLIDField;
        
        private HuntGroupUniformCallDistributionPolicyScope uniformCallDistributionPolicyScopeField;
        
        /// <remarks/>
        public bool anonymousInsteadOfPrivateCLID {
            get {
                return this.anonymousInsteadOfPrivateCLIDField;
            }
            set {
                this.anonymousInsteadOfPrivateCLIDField = value;
            }
        }
        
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
    }
}
