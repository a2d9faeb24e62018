namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterAgentThresholdProfileGetListResponse : OCIDataResponse {
        
        private OCITable profilesTableField;
        
        /// <remarks/>
        public OCITable profilesTable {
            get {
                return this.profilesTableField;
            }
            set {
                this.profilesTableField = value;
            }
        }
    }
}
