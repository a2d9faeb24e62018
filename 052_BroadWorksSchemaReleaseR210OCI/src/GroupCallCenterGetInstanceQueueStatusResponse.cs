namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetInstanceQueueStatusResponse : OCIDataResponse {
        
        private int numberOfCallsQueuedNowField;
        
        private OCITable agentsCurrentlyStaffedField;
        
        /// <remarks/>
        public int numberOfCallsQueuedNow {
            get {
                return this.numberOfCallsQueuedNowField;
            }
            set {
                this.numberOfCallsQueuedNowField = value;
            }
        }
        
        /// <remarks/>
        public OCITable agentsCurrentlyStaffed {
            get {
                return this.agentsCurrentlyStaffedField;
            }
            set {
                this.agentsCurrentlyStaffedField = value;
            }
        }
    }
}
