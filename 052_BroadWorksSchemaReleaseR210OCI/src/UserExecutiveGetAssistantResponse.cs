namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExecutiveGetAssistantResponse : OCIDataResponse {
        private bool allowOptInOutField;
        
        private OCITable assistantUserTableField;

        /// <remarks/>
        public bool allowOptInOut {
            get {
                return this.allowOptInOutField;
            }
            set {
                this.allowOptInOutField = value;
            }
        }
        
        /// <remarks/>
        public OCITable assistantUserTable {
            get {
                return this.assistantUserTableField;
            }
            set {
                this.assistantUserTableField = value;
            }
        }
    }
}
