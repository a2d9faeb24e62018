namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterQueueStatistics14sp9 {
        
        private int numberOfBusyOverflowsField;
        
        private int numberOfCallsAnsweredField;
        
        private int numberOfCallsAbandonedField;
        
        private int numberOfCallsTransferredField;
        
        private int numberOfCallsTimedoutField;
        
        private decimal averageNumberOfAgentsTalkingField;
        
        private decimal averageNumberOfAgentsStaffedField;
        
        private int averageWaitSecondsField;
        
        private int averageAbandonmentSecondsField;
        
        public int numberOfBusyOverflows {
            get {
                return this.numberOfBusyOverflowsField;
            }
            set {
                this.numberOfBusyOverflowsField = value;
            }
        }
        
        public int numberOfCallsAnswered {
            get {
                return this.numberOfCallsAnsweredField;
            }
            set {
                this.numberOfCallsAnsweredField = value;
            }
        }
        
        public int numberOfCallsAbandoned {
            get {
                return this.numberOfCallsAbandonedField;
            }
            set {
                this.numberOfCallsAbandonedField = value;
            }
        }
        
        public int numberOfCallsTransferred {
            get {
                return this.numberOfCallsTransferredField;
            }
            set {
                this.numberOfCallsTransferredField = value;
            }
        }
        
        public int numberOfCallsTimedout {
            get {
                return this.numberOfCallsTimedoutField;
            }
            set {
                this.numberOfCallsTimedoutField = value;
            }
        }
        
        public decimal averageNumberOfAgentsTalking {
            get {
                return this.averageNumberOfAgentsTalkingField;
            }
            set {
                this.averageNumberOfAgentsTalkingField = value;
            }
        }
        
        public decimal averageNumberOfAgentsStaffed {
            get {
                return this.averageNumberOfAgentsStaffedField;
            }
            set {
                this.averageNumberOfAgentsStaffedField = value;
            }
        }
        
        public int averageWaitSeconds {
            get {
                return this.averageWaitSecondsField;
            }
            set {
                this.averageWaitSecondsField = value;
            }
        }
        
        public int averageAbandonmentSeconds {
            get {
                return this.averageAbandonmentSecondsField;
            }
            set {
                this.averageAbandonmentSecondsField = value;
            }
        }
    }
}
