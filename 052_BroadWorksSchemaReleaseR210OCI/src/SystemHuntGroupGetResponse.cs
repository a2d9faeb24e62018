namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemHuntGroupGetResponse : OCIDataResponse {
        
        private bool anonymousInsteadOfPrivateCLIDField;
        
        private bool removeHuntGroupNameFromCLIDField;
        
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
    }
}
