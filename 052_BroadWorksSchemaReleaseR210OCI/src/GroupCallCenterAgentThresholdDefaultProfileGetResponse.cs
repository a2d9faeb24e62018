namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterAgentThresholdDefaultProfileGetResponse : OCIDataResponse {
        
        private string profileNameField;
        
        private string profileDescriptionField;
        
        private int thresholdCurrentCallStateIdleTimeYellowField;
        
        private bool thresholdCurrentCallStateIdleTimeYellowFieldSpecified;
        
        private int thresholdCurrentCallStateIdleTimeRedField;
        
        private bool thresholdCurrentCallStateIdleTimeRedFieldSpecified;
        
        private int thresholdCurrentCallStateOnCallTimeYellowField;
        
        private bool thresholdCurrentCallStateOnCallTimeYellowFieldSpecified;
        
        private int thresholdCurrentCallStateOnCallTimeRedField;
        
        private bool thresholdCurrentCallStateOnCallTimeRedFieldSpecified;
        
        private int thresholdCurrentAgentStateUnavailableTimeYellowField;
        
        private bool thresholdCurrentAgentStateUnavailableTimeYellowFieldSpecified;
        
        private int thresholdCurrentAgentStateUnavailableTimeRedField;
        
        private bool thresholdCurrentAgentStateUnavailableTimeRedFieldSpecified;
        
        private int thresholdAverageBusyInTimeYellowField;
        
        private bool thresholdAverageBusyInTimeYellowFieldSpecified;
        
        private int thresholdAverageBusyInTimeRedField;
        
        private bool thresholdAverageBusyInTimeRedFieldSpecified;
        
        private int thresholdAverageBusyOutTimeYellowField;
        
        private bool thresholdAverageBusyOutTimeYellowFieldSpecified;
        
        private int thresholdAverageBusyOutTimeRedField;
        
        private bool thresholdAverageBusyOutTimeRedFieldSpecified;
        
        private int thresholdAverageWrapUpTimeYellowField;
        
        private bool thresholdAverageWrapUpTimeYellowFieldSpecified;
        
        private int thresholdAverageWrapUpTimeRedField;
        
        private bool thresholdAverageWrapUpTimeRedFieldSpecified;
        
        private bool enableNotificationEmailField;
        
        private string[] notificationEmailAddressField;
        
        private OCITable agentTableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string profileName {
            get {
                return this.profileNameField;
            }
            set {
                this.profileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string profileDescription {
            get {
                return this.profileDescriptionField;
            }
            set {
                this.profileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentCallStateIdleTimeYellow {
            get {
                return this.thresholdCurrentCallStateIdleTimeYellowField;
            }
            set {
                this.thresholdCurrentCallStateIdleTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentCallStateIdleTimeYellowSpecified {
            get {
                return this.thresholdCurrentCallStateIdleTimeYellowFieldSpecified;
            }
            set {
                this.thresholdCurrentCallStateIdleTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentCallStateIdleTimeRed {
            get {
                return this.thresholdCurrentCallStateIdleTimeRedField;
            }
            set {
                this.thresholdCurrentCallStateIdleTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentCallStateIdleTimeRedSpecified {
            get {
                return this.thresholdCurrentCallStateIdleTimeRedFieldSpecified;
            }
            set {
                this.thresholdCurrentCallStateIdleTimeRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentCallStateOnCallTimeYellow {
            get {
                return this.thresholdCurrentCallStateOnCallTimeYellowField;
            }
            set {
                this.thresholdCurrentCallStateOnCallTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentCallStateOnCallTimeYellowSpecified {
            get {
                return this.thresholdCurrentCallStateOnCallTimeYellowFieldSpecified;
            }
            set {
                this.thresholdCurrentCallStateOnCallTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentCallStateOnCallTimeRed {
            get {
                return this.thresholdCurrentCallStateOnCallTimeRedField;
            }
            set {
                this.thresholdCurrentCallStateOnCallTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentCallStateOnCallTimeRedSpecified {
            get {
                return this.thresholdCurrentCallStateOnCallTimeRedFieldSpecified;
            }
            set {
                this.thresholdCurrentCallStateOnCallTimeRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentAgentStateUnavailableTimeYellow {
            get {
                return this.thresholdCurrentAgentStateUnavailableTimeYellowField;
            }
            set {
                this.thresholdCurrentAgentStateUnavailableTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentAgentStateUnavailableTimeYellowSpecified {
            get {
                return this.thresholdCurrentAgentStateUnavailableTimeYellowFieldSpecified;
            }
            set {
                this.thresholdCurrentAgentStateUnavailableTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCurrentAgentStateUnavailableTimeRed {
            get {
                return this.thresholdCurrentAgentStateUnavailableTimeRedField;
            }
            set {
                this.thresholdCurrentAgentStateUnavailableTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCurrentAgentStateUnavailableTimeRedSpecified {
            get {
                return this.thresholdCurrentAgentStateUnavailableTimeRedFieldSpecified;
            }
            set {
                this.thresholdCurrentAgentStateUnavailableTimeRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageBusyInTimeYellow {
            get {
                return this.thresholdAverageBusyInTimeYellowField;
            }
            set {
                this.thresholdAverageBusyInTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageBusyInTimeYellowSpecified {
            get {
                return this.thresholdAverageBusyInTimeYellowFieldSpecified;
            }
            set {
                this.thresholdAverageBusyInTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageBusyInTimeRed {
            get {
                return this.thresholdAverageBusyInTimeRedField;
            }
            set {
                this.thresholdAverageBusyInTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageBusyInTimeRedSpecified {
            get {
                return this.thresholdAverageBusyInTimeRedFieldSpecified;
            }
            set {
                this.thresholdAverageBusyInTimeRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageBusyOutTimeYellow {
            get {
                return this.thresholdAverageBusyOutTimeYellowField;
            }
            set {
                this.thresholdAverageBusyOutTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageBusyOutTimeYellowSpecified {
            get {
                return this.thresholdAverageBusyOutTimeYellowFieldSpecified;
            }
            set {
                this.thresholdAverageBusyOutTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageBusyOutTimeRed {
            get {
                return this.thresholdAverageBusyOutTimeRedField;
            }
            set {
                this.thresholdAverageBusyOutTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageBusyOutTimeRedSpecified {
            get {
                return this.thresholdAverageBusyOutTimeRedFieldSpecified;
            }
            set {
                this.thresholdAverageBusyOutTimeRedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageWrapUpTimeYellow {
            get {
                return this.thresholdAverageWrapUpTimeYellowField;
            }
            set {
                this.thresholdAverageWrapUpTimeYellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageWrapUpTimeYellowSpecified {
            get {
                return this.thresholdAverageWrapUpTimeYellowFieldSpecified;
            }
            set {
                this.thresholdAverageWrapUpTimeYellowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int thresholdAverageWrapUpTimeRed {
            get {
                return this.thresholdAverageWrapUpTimeRedField;
            }
            set {
                this.thresholdAverageWrapUpTimeRedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdAverageWrapUpTimeRedSpecified {
            get {
                return this.thresholdAverageWrapUpTimeRedFieldSpecified;
            }
            set {
                this.thresholdAverageWrapUpTimeRedFieldSpecified = value;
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
        
        /// <remarks/>
        public OCITable agentTable {
            get {
                return this.agentTableField;
            }
            set {
                this.agentTableField = value;
            }
        }
    }
}
