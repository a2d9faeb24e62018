namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterQueueStatusNotificationGetResponse : OCIDataResponse {
        
        private bool enableQueueStatusNotificationField;
        
        private bool enableQueueDepthThresholdField;
        
        private bool enableWaitingTimeThresholdField;
        
        private int numberOfCallsThresholdField;
        
        private int waitingTimeOfCallsThresholdField;
        
        /// <remarks/>
        public bool enableQueueStatusNotification {
            get {
                return this.enableQueueStatusNotificationField;
            }
            set {
                this.enableQueueStatusNotificationField = value;
            }
        }
        
        /// <remarks/>
        public bool enableQueueDepthThreshold {
            get {
                return this.enableQueueDepthThresholdField;
            }
            set {
                this.enableQueueDepthThresholdField = value;
            }
        }
        
        /// <remarks/>
        public bool enableWaitingTimeThreshold {
            get {
                return this.enableWaitingTimeThresholdField;
            }
            set {
                this.enableWaitingTimeThresholdField = value;
            }
        }
        
        /// <remarks/>
        public int numberOfCallsThreshold {
            get {
                return this.numberOfCallsThresholdField;
            }
            set {
                this.numberOfCallsThresholdField = value;
            }
        }
        
        /// <remarks/>
        public int waitingTimeOfCallsThreshold {
            get {
                return this.waitingTimeOfCallsThresholdField;
            }
            set {
                this.waitingTimeOfCallsThresholdField = value;
            }
        }
    }
}
