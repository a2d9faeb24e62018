namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterEnhancedReportingBrandingModifyRequest : OCIRequest {
        
        private CallCenterEnhancedReportingSystemBrandingChoice brandingChoiceField;
        
        private bool brandingChoiceFieldSpecified;
        
        private LabeledFileResource customBrandingFileField;
        
        public CallCenterEnhancedReportingSystemBrandingChoice brandingChoice {
            get {
                return this.brandingChoiceField;
            }
            set {
                this.brandingChoiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool brandingChoiceSpecified {
            get {
                return this.brandingChoiceFieldSpecified;
            }
            set {
                this.brandingChoiceFieldSpecified = value;
            }
        }
        
        public LabeledFileResource customBrandingFile {
            get {
                return this.customBrandingFileField;
            }
            set {
                this.customBrandingFileField = value;
            }
        }
    }
}
