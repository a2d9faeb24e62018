namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterQueueThresholdsModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentCallsInQueueYellowField;
        
        private bool thresholdCurrentCallsInQueueYellowFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentCallsInQueueRedField;
        
        private bool thresholdCurrentCallsInQueueRedFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentLongestWaitingCallYellowField;
        
        private bool thresholdCurrentLongestWaitingCallYellowFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentLongestWaitingCallRedField;
        
        private bool thresholdCurrentLongestWaitingCallRedFieldSpecified;
        
        private System.Nullable<int> thresholdAverageEstimatedWaitTimeYellowField;
        
        private bool thresholdAverageEstimatedWaitTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdAverageEstimatedWaitTimeRedField;
        
        private bool thresholdAverageEstimatedWaitTimeRedFieldSpecified;
        
        private System.Nullable<int> thresholdAverageHandlingTimeYellowField;
        
        private bool thresholdAverageHandlingTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdAverageHandlingTimeRedField;
        
        private bool thresholdAverageHandlingTimeRedFieldSpecified;
        
        private System.Nullable<int> thresholdAverageSpeedOfAnswerYellowField;
        
        private bool thresholdAverageSpeedOfAnswerYellowFieldSpecified;
        
        private System.Nullable<int> thresholdAverageSpeedOfAnswerRedField;
        
        private bool thresholdAverageSpeedOfAnswerRedFieldSpecified;
        
        private bool enableNotificationEmailField;
        
        private bool enableNotificationEmailFieldSpecified;
        
        private string[] notificationEmailAddressListField;
        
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
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentCallsInQueueYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentCallsInQueueRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentLongestWaitingCallYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentLongestWaitingCallRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageEstimatedWaitTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageEstimatedWaitTimeRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageHandlingTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageHandlingTimeRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageSpeedOfAnswerYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageSpeedOfAnswerRed {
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNotificationEmailSpecified {
            get {
                return this.enableNotificationEmailFieldSpecified;
            }
            set {
                this.enableNotificationEmailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("emailAddress", DataType="token", IsNullable=false)]
        public string[] notificationEmailAddressList {
            get {
                return this.notificationEmailAddressListField;
            }
            set {
                this.notificationEmailAddressListField = value;
            }
        }
    }
}
