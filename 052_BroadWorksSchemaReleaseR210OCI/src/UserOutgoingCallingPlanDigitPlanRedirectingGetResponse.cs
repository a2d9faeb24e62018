namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserOutgoingCallingPlanDigitPlanRedirectingGetResponse : OCIDataResponse {
        
        private bool useCustomSettingsField;
        
        private OutgoingCallingPlanDigitPatternRedirectingPermission[] userPermissionsField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("digitPatternPermissions", IsNullable=false)]
        public OutgoingCallingPlanDigitPatternRedirectingPermission[] userPermissions {
            get {
                return this.userPermissionsField;
            }
            set {
                this.userPermissionsField = value;
            }
        }
    }
}
