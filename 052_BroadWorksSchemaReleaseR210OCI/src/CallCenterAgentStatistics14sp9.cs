namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterAgentStatistics14sp9 {
        
        private string agentUserIdField;
        
        private UserDisplayNames agentDisplayNamesField;
        
        private bool availableField;
        
        private AgentStatistics statisticsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string agentUserId {
            get {
                return this.agentUserIdField;
            }
            set {
                this.agentUserIdField = value;
            }
        }
        
        public UserDisplayNames agentDisplayNames {
            get {
                return this.agentDisplayNamesField;
            }
            set {
                this.agentDisplayNamesField = value;
            }
        }
        
        public bool available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
        
        public AgentStatistics statistics {
            get {
                return this.statisticsField;
            }
            set {
                this.statisticsField = value;
            }
        }
    }
}
