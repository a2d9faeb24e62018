namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCollaborateRoomGetResponse : OCIDataResponse {
        private CollaborateRoomType roomTypeField;
        private string roomNameField;
        private CollaborateRoomAttendeeNotification attendeeNotificationField;
        private bool attendeeNotificationFieldSpecified;
        private bool endCollaborateRoomSessionOnOwnerExitField;
        private bool endCollaborateRoomSessionOnOwnerExitFieldSpecified;
        private bool ownerRequiredField;
        private bool ownerRequiredFieldSpecified;
        private System.DateTime instantRoomStartTimeField;
        private bool instantRoomStartTimeFieldSpecified;
        private System.DateTime instantRoomEndTimeField;
        private bool instantRoomEndTimeFieldSpecified;
        private CollaborateRoomSchedule roomScheduleField;
        /// <remarks/>
        public CollaborateRoomType roomType {
            get {
                return this.roomTypeField;
            }
            set {
                this.roomTypeField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string roomName {
            get {
                return this.roomNameField;
            }
            set {
                this.roomNameField = value;
            }
        }
        /// <remarks/>
        public CollaborateRoomAttendeeNotification attendeeNotification {
            get {
                return this.attendeeNotificationField;
            }
            set {
                this.attendeeNotificationField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attendeeNotificationSpecified {
            get {
                return this.attendeeNotificationFieldSpecified;
            }
            set {
                this.attendeeNotificationFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool endCollaborateRoomSessionOnOwnerExit {
            get {
                return this.endCollaborateRoomSessionOnOwnerExitField;
            }
            set {
                this.endCollaborateRoomSessionOnOwnerExitField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endCollaborateRoomSessionOnOwnerExitSpecified {
            get {
                return this.endCollaborateRoomSessionOnOwnerExitFieldSpecified;
            }
            set {
                this.endCollaborateRoomSessionOnOwnerExitFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool ownerRequired {
            get {
                return this.ownerRequiredField;
            }
            set {
                this.ownerRequiredField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ownerRequiredSpecified {
            get {
                return this.ownerRequiredFieldSpecified;
            }
            set {
                this.ownerRequiredFieldSpecified = value;
            }
        }
        /// <remarks/>
        public System.DateTime instantRoomStartTime {
            get {
                return this.instantRoomStartTimeField;
            }
            set {
                this.instantRoomStartTimeField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool instantRoomStartTimeSpecified {
            get {
                return this.instantRoomStartTimeFieldSpecified;
            }
            set {
                this.instantRoomStartTimeFieldSpecified = value;
            }
        }
        /// <remarks/>
        public System.DateTime instantRoomEndTime {
            get {
                return this.instantRoomEndTimeField;
            }
            set {
                this.instantRoomEndTimeField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool instantRoomEndTimeSpecified {
            get {
                return this.instantRoomEndTimeFieldSpecified;
            }
            set {
                this.instantRoomEndTimeFieldSpecified = value;
            }
        }
        /// <remarks/>
        public CollaborateRoomSchedule roomSchedule {
            get {
                return this.roomScheduleField;
            }
            set {
                this.roomScheduleField = value;
            }
        }
    }
}
