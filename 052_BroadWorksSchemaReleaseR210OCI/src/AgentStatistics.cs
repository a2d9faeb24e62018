namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AgentStatistics {
        
        private int numberOfCallsHandledField;
        
        private int numberOfCallsUnansweredField;
        
        private int averageCallSecondsField;
        
        private int totalTalkSecondsField;
        
        private int totalStaffedSecondsField;
        
        public int numberOfCallsHandled {
            get {
                return this.numberOfCallsHandledField;
            }
            set {
                this.numberOfCallsHandledField = value;
            }
        }
        
        public int numberOfCallsUnanswered {
            get {
                return this.numberOfCallsUnansweredField;
            }
            set {
                this.numberOfCallsUnansweredField = value;
            }
        }
        
        public int averageCallSeconds {
            get {
                return this.averageCallSecondsField;
            }
            set {
                this.averageCallSecondsField = value;
            }
        }
        
        public int totalTalkSeconds {
            get {
                return this.totalTalkSecondsField;
            }
            set {
                this.totalTalkSecondsField = value;
            }
        }
        
        public int totalStaffedSeconds {
            get {
                return this.totalStaffedSecondsField;
            }
            set {
                this.totalStaffedSecondsField = value;
            }
        }
    }
}
