namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupDirectoryNumberHuntingGetResponse17sp1 : OCIDataResponse {
        
        private OCITable agentUserTableField;
        
        private bool useTerminateCallToAgentFirstField;
        
        private bool useOriginalAgentServicesForBusyAndNoAnswerCallsField;
        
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
        public bool useTerminateCallToAgentFirst {
            get {
                return this.useTerminateCallToAgentFirstField;
            }
            set {
                this.useTerminateCallToAgentFirstField = value;
            }
        }
        
        /// <remarks/>
        public bool useOriginalAgentServicesForBusyAndNoAnswerCalls {
            get {
                return this.useOriginalAgentServicesForBusyAndNoAnswerCallsField;
            }
            set {
                this.useOriginalAgentServicesForBusyAndNoAnswerCallsField = value;
            }
        }
    }
}
