namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAutomaticCallbackGetResponse15sp2 : OCIDataResponse {
        
        private int monitorMinutesField;
        
        private int maxMonitorsPerOriginatorField;
        
        private int maxCallbackRingsField;
        
        private int maxMonitorsPerTerminatorField;
        
        private int terminatorIdleGuardSecondsField;
        
        private AutomaticCallbackMethod callbackMethodField;
        
        private int pollingIntervalSecondsField;
        
        public int monitorMinutes {
            get {
                return this.monitorMinutesField;
            }
            set {
                this.monitorMinutesField = value;
            }
        }
        
        public int maxMonitorsPerOriginator {
            get {
                return this.maxMonitorsPerOriginatorField;
            }
            set {
                this.maxMonitorsPerOriginatorField = value;
            }
        }
        
        public int maxCallbackRings {
            get {
                return this.maxCallbackRingsField;
            }
            set {
                this.maxCallbackRingsField = value;
            }
        }
        
        public int maxMonitorsPerTerminator {
            get {
                return this.maxMonitorsPerTerminatorField;
            }
            set {
                this.maxMonitorsPerTerminatorField = value;
            }
        }
        
        public int terminatorIdleGuardSeconds {
            get {
                return this.terminatorIdleGuardSecondsField;
            }
            set {
                this.terminatorIdleGuardSecondsField = value;
            }
        }
        
        public AutomaticCallbackMethod callbackMethod {
            get {
                return this.callbackMethodField;
            }
            set {
                this.callbackMethodField = value;
            }
        }
        
        public int pollingIntervalSeconds {
            get {
                return this.pollingIntervalSecondsField;
            }
            set {
                this.pollingIntervalSecondsField = value;
            }
        }
    }
}
