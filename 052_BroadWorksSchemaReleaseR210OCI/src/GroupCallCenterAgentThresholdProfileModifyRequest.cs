namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterAgentThresholdProfileModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string profileNameField;
        
        private string newProfileNameField;
        
        private string profileDescriptionField;
        
        private System.Nullable<int> thresholdCurrentCallStateIdleTimeYellowField;
        
        private bool thresholdCurrentCallStateIdleTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentCallStateIdleTimeRedField;
        
        private bool thresholdCurrentCallStateIdleTimeRedFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentCallStateOnCallTimeYellowField;
        
        private bool thresholdCurrentCallStateOnCallTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentCallStateOnCallTimeRedField;
        
        private bool thresholdCurrentCallStateOnCallTimeRedFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentAgentStateUnavailableTimeYellowField;
        
        private bool thresholdCurrentAgentStateUnavailableTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdCurrentAgentStateUnavailableTimeRedField;
        
        private bool thresholdCurrentAgentStateUnavailableTimeRedFieldSpecified;
        
        private System.Nullable<int> thresholdAverageBusyInTimeYellowField;
        
        private bool thresholdAverageBusyInTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdAverageBusyInTimeRedField;
        
        private bool thresholdAverageBusyInTimeRedFieldSpecified;
        
        private System.Nullable<int> thresholdAverageBusyOutTimeYellowField;
        
        private bool thresholdAverageBusyOutTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdAverageBusyOutTimeRedField;
        
        private bool thresholdAverageBusyOutTimeRedFieldSpecified;
        
        private System.Nullable<int> thresholdAverageWrapUpTimeYellowField;
        
        private bool thresholdAverageWrapUpTimeYellowFieldSpecified;
        
        private System.Nullable<int> thresholdAverageWrapUpTimeRedField;
        
        private bool thresholdAverageWrapUpTimeRedFieldSpecified;
        
        private bool enableNotificationEmailField;
        
        private bool enableNotificationEmailFieldSpecified;
        
        private string[] notificationEmailAddressListField;
        
        private string[] agentUserIdListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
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
        public string newProfileName {
            get {
                return this.newProfileNameField;
            }
            set {
                this.newProfileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string profileDescription {
            get {
                return this.profileDescriptionField;
            }
            set {
                this.profileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentCallStateIdleTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentCallStateIdleTimeRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentCallStateOnCallTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentCallStateOnCallTimeRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentAgentStateUnavailableTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdCurrentAgentStateUnavailableTimeRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageBusyInTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageBusyInTimeRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageBusyOutTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageBusyOutTimeRed {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageWrapUpTimeYellow {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdAverageWrapUpTimeRed {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] agentUserIdList {
            get {
                return this.agentUserIdListField;
            }
            set {
                this.agentUserIdListField = value;
            }
        }
    }
}
