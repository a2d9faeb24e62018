namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCallCenterGetResponse : OCIDataResponse {
        
        private AgentACDState agentACDStateField;
        
        private bool agentACDStateFieldSpecified;
        
        private OCITable userTableField;
        
        public AgentACDState agentACDState {
            get {
                return this.agentACDStateField;
            }
            set {
                this.agentACDStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentACDStateSpecified {
            get {
                return this.agentACDStateFieldSpecified;
            }
            set {
                this.agentACDStateFieldSpecified = value;
            }
        }
        
        public OCITable userTable {
            get {
                return this.userTableField;
            }
            set {
                this.userTableField = value;
            }
        }
    }
}
