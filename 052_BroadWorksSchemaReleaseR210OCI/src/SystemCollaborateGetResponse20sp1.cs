namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCollaborateGetResponse20sp1 : OCIDataResponse {
        
        private int collaborateRoomIdLengthField;
        
        private int instantRoomIdleTimeoutSecondsField;
        
        private int collaborateRoomMaximumDurationMinutesField;
        
        private bool supportOutdialField;
        
        private int maxCollaborateRoomParticipantsField;
        
        private int collaborateActiveTalkerRefreshIntervalSecondsField;
        
        private bool terminateCollaborateAfterGracePeriodField;
        
        private CollaborateGracePeriodDuration collaborateGracePeriodField;
        
        private bool enableActiveCollaborateNotificationField;
        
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
        public int instantRoomIdleTimeoutSeconds {
            get {
                return this.instantRoomIdleTimeoutSecondsField;
            }
            set {
                this.instantRoomIdleTimeoutSecondsField = value;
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
        public bool supportOutdial {
            get {
                return this.supportOutdialField;
            }
            set {
                this.supportOutdialField = value;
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
        public int collaborateActiveTalkerRefreshIntervalSeconds {
            get {
                return this.collaborateActiveTalkerRefreshIntervalSecondsField;
            }
            set {
                this.collaborateActiveTalkerRefreshIntervalSecondsField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
