namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterReplacementSkilledAgents {
        
        private int skillLevelField;
        
        private string[] agentsField;
        
        public int skillLevel {
            get {
                return this.skillLevelField;
            }
            set {
                this.skillLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] agents {
            get {
                return this.agentsField;
            }
            set {
                this.agentsField = value;
            }
        }
    }
}
