namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterAgentThresholdProfileGetAvailableAgentListResponse : OCIDataResponse {
        
        private OCITable agentTableField;
        
        /// <remarks/>
        public OCITable agentTable {
            get {
                return this.agentTableField;
            }
            set {
                this.agentTableField = value;
            }
        }
    }
}
