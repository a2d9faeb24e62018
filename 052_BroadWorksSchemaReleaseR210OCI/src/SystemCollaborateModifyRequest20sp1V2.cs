namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCollaborateModifyRequest20sp1V2 : OCIRequest {
        
        private int collaborateRoomIdLengthField;

        private bool collaborateRoomIdLengthFieldSpecified;
        
        private int instantRoomIdleTimeoutSecondsField;

        private bool instantRoomIdleTimeoutSecondsFieldSpecified;
        
        private int collaborateRoomMaximumDurationMinutesField;

        private bool collaborateRoomMaximumDurationMinutesFieldSpecified;
        
        private bool supportOutdialField;
        
        private bool supportOutdialFieldSpecified;
        
        private int maxCollaborateRoomParticipantsField;

        private bool maxCollaborateRoomParticipantsFieldSpecified;
        
        private int collaborateActiveTalkerRefreshIntervalSecondsField;

        private bool collaborateActiveTalkerRefreshIntervalSecondsFieldSpecified;
        
        private bool terminateCollaborateAfterGracePeriodField;

        private bool terminateCollaborateAfterGracePeriodFieldSpecified;
        
        private CollaborateGracePeriodDuration collaborateGracePeriodField;
        
        private bool enableActiveCollaborateNotificationField;

        private bool enableActiveCollaborateNotificationFieldSpecified;
        
        private string collaborateFromAddressField;
        
        /// <remarks/>
        public int collaborateRoomIdLength {
            get {
                return this.collaborateRoomIdLengthField;
            }
            set {
                this.collaborateRoomIdLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collaborateRoomIdLengthSpecified {
            get {
                return this.collaborateRoomIdLengthFieldSpecified;
            }
            set {
                this.collaborateRoomIdLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int instantRoomIdleTimeoutSeconds {
            get {
                return this.instantRoomIdleTimeoutSecondsField;
            }
            set {
                this.instantRoomIdleTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool instantRoomIdleTimeoutSecondsSpecified {
            get {
                return this.instantRoomIdleTimeoutSecondsFieldSpecified;
            }
            set {
                this.instantRoomIdleTimeoutSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int collaborateRoomMaximumDurationMinutes {
            get {
                return this.collaborateRoomMaximumDurationMinutesField;
            }
            set {
                this.collaborateRoomMaximumDurationMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collaborateRoomMaximumDurationMinutesSpecified {
            get {
                return this.collaborateRoomMaximumDurationMinutesFieldSpecified;
            }
            set {
                this.collaborateRoomMaximumDurationMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool supportOutdial {
            get {
                return this.supportOutdialField;
            }
            set {
                this.supportOutdialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportOutdialSpecified {
            get {
                return this.supportOutdialFieldSpecified;
            }
            set {
                this.supportOutdialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxCollaborateRoomParticipants {
            get {
                return this.maxCollaborateRoomParticipantsField;
            }
            set {
                this.maxCollaborateRoomParticipantsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCollaborateRoomParticipantsSpecified {
            get {
                return this.maxCollaborateRoomParticipantsFieldSpecified;
            }
            set {
                this.maxCollaborateRoomParticipantsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int collaborateActiveTalkerRefreshIntervalSeconds {
            get {
                return this.collaborateActiveTalkerRefreshIntervalSecondsField;
            }
            set {
                this.collaborateActiveTalkerRefreshIntervalSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collaborateActiveTalkerRefreshIntervalSecondsSpecified {
            get {
                return this.collaborateActiveTalkerRefreshIntervalSecondsFieldSpecified;
            }
            set {
                this.collaborateActiveTalkerRefreshIntervalSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool terminateCollaborateAfterGracePeriod {
            get {
                return this.terminateCollaborateAfterGracePeriodField;
            }
            set {
                this.terminateCollaborateAfterGracePeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminateCollaborateAfterGracePeriodSpecified {
            get {
                return this.terminateCollaborateAfterGracePeriodFieldSpecified;
            }
            set {
                this.terminateCollaborateAfterGracePeriodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CollaborateGracePeriodDuration collaborateGracePeriod {
            get {
                return this.collaborateGracePeriodField;
            }
            set {
                this.collaborateGracePeriodField = value;
            }
        }
        
        /// <remarks/>
        public bool enableActiveCollaborateNotification {
            get {
                return this.enableActiveCollaborateNotificationField;
            }
            set {
                this.enableActiveCollaborateNotificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableActiveCollaborateNotificationSpecified {
            get {
                return this.enableActiveCollaborateNotificationFieldSpecified;
            }
            set {
                this.enableActiveCollaborateNotificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string collaborateFromAddress {
            get {
                return this.collaborateFromAddressField;
            }
            set {
                this.collaborateFromAddressField = value;
            }
        }
    }
}
