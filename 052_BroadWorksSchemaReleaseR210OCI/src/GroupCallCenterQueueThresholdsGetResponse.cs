namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterQueueThresholdsGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private int thresholdCurrentCallsInQueueYellowField;
        
        private bool thresholdCurrentCallsInQueueYellowFieldSpecified;
        
        private int thresholdCurrentCallsInQueueRedField;
        
        private bool thresholdCurrentCallsInQueueRedFieldSpecified;
        
        private int thresholdCurrentLongestWaitingCallYellowField;
        
        private bool thresholdCurrentLongestWaitingCallYellowFieldSpecified;
        
        private int thresholdCurrentLongestWaitingCallRedField;
        
        private bool thresholdCurrentLongestWaitingCallRedFieldSpecified;
        
        private int thresholdAverageEstimatedWaitTimeYellowField;
        
        private bool thresholdAverageEstimatedWaitTimeYellowFieldSpecified;
        
        private int thresholdAverageEstimatedWaitTimeRedField;
        
        private bool thresholdAverageEstimatedWaitTimeRedFieldSpecified;
        
        private int thresholdAverageHandlingTimeYellowField;
        
        private bool thresholdAverageHandlingTimeYellowFieldSpecified;
        
        private int thresholdAverageHandlingTimeRedField;
        
        private bool thresholdAverageHandlingTimeRedFieldSpecified;
        
        private int thresholdAverageSpeedOfAnswerYellowField;
        
        private bool thresholdAverageSpeedOfAnswerYellowFieldSpecified;
        
        private int thresholdAverageSpeedOfAnswerRedField;
        
        private bool thresholdAverageSpeedOfAnswerRedFieldSpecified;
        
        private bool enableNotificationEmailField;
        
        private string[] notificationEmailAddressField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentCallsInQueueYellow {
            get {
                return this.thresholdCurrentCallsInQueueYellowField;
            }
            set {
                this.thresholdCurrentCallsInQueueYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentCallsInQueueYellowSpecified {
            get {
                return this.thresholdCurrentCallsInQueueYellowFieldSpecified;
            }
            set {
                this.thresholdCurrentCallsInQueueYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentCallsInQueueRed {
            get {
                return this.thresholdCurrentCallsInQueueRedField;
            }
            set {
                this.thresholdCurrentCallsInQueueRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentCallsInQueueRedSpecified {
            get {
                return this.thresholdCurrentCallsInQueueRedFieldSpecified;
            }
            set {
                this.thresholdCurrentCallsInQueueRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentLongestWaitingCallYellow {
            get {
                return this.thresholdCurrentLongestWaitingCallYellowField;
            }
            set {
                this.thresholdCurrentLongestWaitingCallYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentLongestWaitingCallYellowSpecified {
            get {
                return this.thresholdCurrentLongestWaitingCallYellowFieldSpecified;
            }
            set {
                this.thresholdCurrentLongestWaitingCallYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentLongestWaitingCallRed {
            get {
                return this.thresholdCurrentLongestWaitingCallRedField;
            }
            set {
                this.thresholdCurrentLongestWaitingCallRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentLongestWaitingCallRedSpecified {
            get {
                return this.thresholdCurrentLongestWaitingCallRedFieldSpecified;
            }
            set {
                this.thresholdCurrentLongestWaitingCallRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageEstimatedWaitTimeYellow {
            get {
                return this.thresholdAverageEstimatedWaitTimeYellowField;
            }
            set {
                this.thresholdAverageEstimatedWaitTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageEstimatedWaitTimeYellowSpecified {
            get {
                return this.thresholdAverageEstimatedWaitTimeYellowFieldSpecified;
            }
            set {
                this.thresholdAverageEstimatedWaitTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageEstimatedWaitTimeRed {
            get {
                return this.thresholdAverageEstimatedWaitTimeRedField;
            }
            set {
                this.thresholdAverageEstimatedWaitTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageEstimatedWaitTimeRedSpecified {
            get {
                return this.thresholdAverageEstimatedWaitTimeRedFieldSpecified;
            }
            set {
                this.thresholdAverageEstimatedWaitTimeRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageHandlingTimeYellow {
            get {
                return this.thresholdAverageHandlingTimeYellowField;
            }
            set {
                this.thresholdAverageHandlingTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageHandlingTimeYellowSpecified {
            get {
                return this.thresholdAverageHandlingTimeYellowFieldSpecified;
            }
            set {
                this.thresholdAverageHandlingTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageHandlingTimeRed {
            get {
                return this.thresholdAverageHandlingTimeRedField;
            }
            set {
                this.thresholdAverageHandlingTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageHandlingTimeRedSpecified {
            get {
                return this.thresholdAverageHandlingTimeRedFieldSpecified;
            }
            set {
                this.thresholdAverageHandlingTimeRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageSpeedOfAnswerYellow {
            get {
                return this.thresholdAverageSpeedOfAnswerYellowField;
            }
            set {
                this.thresholdAverageSpeedOfAnswerYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageSpeedOfAnswerYellowSpecified {
            get {
                return this.thresholdAverageSpeedOfAnswerYellowFieldSpecified;
            }
            set {
                this.thresholdAverageSpeedOfAnswerYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageSpeedOfAnswerRed {
            get {
                return this.thresholdAverageSpeedOfAnswerRedField;
            }
            set {
                this.thresholdAverageSpeedOfAnswerRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageSpeedOfAnswerRedSpecified {
            get {
                return this.thresholdAverageSpeedOfAnswerRedFieldSpecified;
            }
            set {
                this.thresholdAverageSpeedOfAnswerRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableNotificationEmail {
            get {
                return this.enableNotificationEmailField;
            }
            set {
                this.enableNotificationEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("notificationEmailAddress", DataType="token")]
        public string[] notificationEmailAddress {
            get {
                return this.notificationEmailAddressField;
            }
            set {
                this.notificationEmailAddressField = value;
            }
        }
    }
}
