namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterQueueStatusNotificationModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool enableQueueStatusNotificationField;
        
        private bool enableQueueStatusNotificationFieldSpecified;
        
        private bool enableQueueDepthThresholdField;
        
        private bool enableQueueDepthThresholdFieldSpecified;
        
        private bool enableWaitingTimeThresholdField;
        
        private bool enableWaitingTimeThresholdFieldSpecified;
        
        private int numberOfCallsThresholdField;
        
        private bool numberOfCallsThresholdFieldSpecified;
        
        private int waitingTimeOfCallsThresholdField;
        
        private bool waitingTimeOfCallsThresholdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableQueueStatusNotificationSpecified {
            get {
                return this.enableQueueStatusNotificationFieldSpecified;
            }
            set {
                this.enableQueueStatusNotificationFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableQueueDepthThresholdSpecified {
            get {
                return this.enableQueueDepthThresholdFieldSpecified;
            }
            set {
                this.enableQueueDepthThresholdFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaitingTimeThresholdSpecified {
            get {
                return this.enableWaitingTimeThresholdFieldSpecified;
            }
            set {
                this.enableWaitingTimeThresholdFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCallsThresholdSpecified {
            get {
                return this.numberOfCallsThresholdFieldSpecified;
            }
            set {
                this.numberOfCallsThresholdFieldSpecified = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waitingTimeOfCallsThresholdSpecified {
            get {
                return this.waitingTimeOfCallsThresholdFieldSpecified;
            }
            set {
                this.waitingTimeOfCallsThresholdFieldSpecified = value;
            }
        }
    }
}
