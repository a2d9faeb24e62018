namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallRecordingModifyRequest : OCIRequest {
        private bool continueCallAfterRecordingFailureField;
        
        private bool continueCallAfterRecordingFailureFieldSpecified;
        
        private int refreshPeriodSecondsField;
        
        private bool refreshPeriodSecondsFieldSpecified;
        
        private int maxConsecutiveFailuresField;
        
        private bool maxConsecutiveFailuresFieldSpecified;
        
        private int maxResponseWaitTimeMillisecondsField;
        
        private bool maxResponseWaitTimeMillisecondsFieldSpecified;
        
        private bool continueCallAfterVideoRecordingFailureField;
        
        private bool continueCallAfterVideoRecordingFailureFieldSpecified;
        
        public bool continueCallAfterRecordingFailure {
            get {
                return this.continueCallAfterRecordingFailureField;
            }
            set {
                this.continueCallAfterRecordingFailureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continueCallAfterRecordingFailureSpecified {
            get {
                return this.continueCallAfterRecordingFailureFieldSpecified;
            }
            set {
                this.continueCallAfterRecordingFailureFieldSpecified = value;
            }
        }
        
        public int refreshPeriodSeconds {
            get {
                return this.refreshPeriodSecondsField;
            }
            set {
                this.refreshPeriodSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool refreshPeriodSecondsSpecified {
            get {
                return this.refreshPeriodSecondsFieldSpecified;
            }
            set {
                this.refreshPeriodSecondsFieldSpecified = value;
            }
        }
        
        public int maxConsecutiveFailures {
            get {
                return this.maxConsecutiveFailuresField;
            }
            set {
                this.maxConsecutiveFailuresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConsecutiveFailuresSpecified {
            get {
                return this.maxConsecutiveFailuresFieldSpecified;
            }
            set {
                this.maxConsecutiveFailuresFieldSpecified = value;
            }
        }
        
        public int maxResponseWaitTimeMilliseconds {
            get {
                return this.maxResponseWaitTimeMillisecondsField;
            }
            set {
                this.maxResponseWaitTimeMillisecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxResponseWaitTimeMillisecondsSpecified {
            get {
                return this.maxResponseWaitTimeMillisecondsFieldSpecified;
            }
            set {
                this.maxResponseWaitTimeMillisecondsFieldSpecified = value;
            }
        }
        
        public bool continueCallAfterVideoRecordingFailure {
            get {
                return this.continueCallAfterVideoRecordingFailureField;
            }
            set {
                this.continueCallAfterVideoRecordingFailureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continueCallAfterVideoRecordingFailureSpecified {
            get {
                return this.continueCallAfterVideoRecordingFailureFieldSpecified;
            }
            set {
                this.continueCallAfterVideoRecordingFailureFieldSpecified = value;
            }
        }
    }
}
