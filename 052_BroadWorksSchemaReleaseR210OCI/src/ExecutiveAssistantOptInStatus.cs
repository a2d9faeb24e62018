namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecutiveAssistantOptInStatus {
        
        private string executiveUserIdField;
        
        private bool optInField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string executiveUserId {
            get {
                return this.executiveUserIdField;
            }
            set {
                this.executiveUserIdField = value;
            }
        }
        
        public bool optIn {
            get {
                return this.optInField;
            }
            set {
                this.optInField = value;
            }
        }
    }
}
