namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserDirectedCallPickupWithBargeInGetResponse14sp7 : OCIDataResponse {
        
        private bool enableBargeInWarningToneField;
        
        private bool enableAutomaticTargetSelectionField;
        
        /// <remarks/>
        public bool enableBargeInWarningTone {
            get {
                return this.enableBargeInWarningToneField;
            }
            set {
                this.enableBargeInWarningToneField = value;
            }
        }
        
        /// <remarks/>
        public bool enableAutomaticTargetSelection {
            get {
                return this.enableAutomaticTargetSelectionField;
            }
            set {
                this.enableAutomaticTargetSelectionField = value;
            }
        }
    }
}
