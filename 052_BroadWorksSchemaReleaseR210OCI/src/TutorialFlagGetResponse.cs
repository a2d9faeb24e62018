using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TutorialFlagGetResponse : OCIDataResponse {
        
        private bool enableTutorialField;
        
        /// <remarks/>
        public bool enableTutorial {
            get {
                return this.enableTutorialField;
            }
            set {
                this.enableTutorialField = value;
            }
        }
    }
}
