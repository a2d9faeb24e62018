namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserMeetMeConferencingGetConferenceResponse20 : OCIDataResponse {
        
        private string titleField;
        
        private int estimatedParticipantsField;
        
        private bool estimatedParticipantsFieldSpecified;
        
        private object itemField;
        
        private string accountCodeField;
        
        private bool muteAllAttendeesOnEntryField;
        
        private bool endConferenceOnModeratorExitField;
        
        private bool moderatorRequiredField;
        
        private bool requireSecurityPinField;
        
        private string securityPinField;
        
        private bool allowUniqueIdentifierField;
        
        private MeetMeConferencingConferenceAttendeeNotification attendeeNotificationField;
        
        private MeetMeConferencingConferenceSchedule conferenceScheduleField;
        
        private string moderatorPinField;
        
        private string hostTimeZoneField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public int estimatedParticipants {
            get {
                return this.estimatedParticipantsField;
            }
            set {
                this.estimatedParticipantsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estimatedParticipantsSpecified {
            get {
                return this.estimatedParticipantsFieldSpecified;
            }
            set {
                this.estimatedParticipantsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("maxParticipants", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("restrictParticipants", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accountCode {
            get {
                return this.accountCodeField;
            }
            set {
                this.accountCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool muteAllAttendeesOnEntry {
            get {
                return this.muteAllAttendeesOnEntryField;
            }
            set {
                this.muteAllAttendeesOnEntryField = value;
            }
        }
        
        /// <remarks/>
        public bool endConferenceOnModeratorExit {
            get {
                return this.endConferenceOnModeratorExitField;
            }
            set {
                this.endConferenceOnModeratorExitField = value;
            }
        }
        
        /// <remarks/>
        public bool moderatorRequired {
            get {
                return this.moderatorRequiredField;
            }
            set {
                this.moderatorRequiredField = value;
            }
        }
        
        /// <remarks/>
        public bool requireSecurityPin {
            get {
                return this.requireSecurityPinField;
            }
            set {
                this.requireSecurityPinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string securityPin {
            get {
                return this.securityPinField;
            }
            set {
                this.securityPinField = value;
            }
        }
        
        /// <remarks/>
        public bool allowUniqueIdentifier {
            get {
                return this.allowUniqueIdentifierField;
            }
            set {
                this.allowUniqueIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferenceAttendeeNotification attendeeNotification {
            get {
                return this.attendeeNotificationField;
            }
            set {
                this.attendeeNotificationField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferenceSchedule conferenceSchedule {
            get {
                return this.conferenceScheduleField;
            }
            set {
                this.conferenceScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string moderatorPin {
            get {
                return this.moderatorPinField;
            }
            set {
                this.moderatorPinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hostTimeZone {
            get {
                return this.hostTimeZoneField;
            }
            set {
                this.hostTimeZoneField = value;
            }
        }
    }
}
