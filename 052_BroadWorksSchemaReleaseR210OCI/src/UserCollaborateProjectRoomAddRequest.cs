namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCollaborateProjectRoomAddRequest : OCIRequest {
        
        private string userIdField;
        
        private string roomNameField;
        
        private CollaborateRoomAttendeeNotification attendeeNotificationField;
        
        private bool endCollaborateRoomSessionOnOwnerExitField;
        
        private bool ownerRequiredField;
        
        private CollaborateRoomSchedule roomScheduleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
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
        public bool endCollaborateRoomSessionOnOwnerExit {
            get {
                return this.endCollaborateRoomSessionOnOwnerExitField;
            }
            set {
                this.endCollaborateRoomSessionOnOwnerExitField = value;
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
