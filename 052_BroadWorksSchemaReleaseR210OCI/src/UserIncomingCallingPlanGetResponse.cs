namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserIncomingCallingPlanGetResponse : OCIDataResponse {
        
        private bool useCustomSettingsField;
        
        private IncomingCallingPlanPermissions userPermissionsField;
        
        /// <remarks/>
        public bool useCustomSettings {
            get {
                return this.useCustomSettingsField;
            }
            set {
                this.useCustomSettingsField = value;
            }
        }
        
        /// <remarks/>
        public IncomingCallingPlanPermissions userPermissions {
            get {
                return this.userPermissionsField;
            }
            set {
                this.userPermissionsField = value;
            }
        }
    }
}
