namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to GroupCallCenterCurrentAndPastAgentGetListRequest. Returns the list of current and past agents for a Call Center. The response consists of separate tables for current agents and past agents.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterCurrentAndPastAgentGetListResponse : OCIDataResponse {

        private OCITable agentUserTableField;

        private OCITable deletedAgentUserTableField;

        /// <remarks/>
        public OCITable agentUserTable {
            get {
                return this.agentUserTableField;
            }
            set {
                this.agentUserTableField = value;
            }
        }

        /// <remarks/>
        public OCITable deletedAgentUserTable {
            get {
                return this.deletedAgentUserTableField;
            }
            set {
                this.deletedAgentUserTableField = value;
            }
        }
    }
}
