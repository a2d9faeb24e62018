namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCollaborateMyRoomGetResponse : OCIDataResponse {
        private string roomIdField;
        private string roomNameField;
        private CollaborateRoomAttendeeNotification attendeeNotificationField;
        private bool endCollaborateRoomSessionOnOwnerExitField;
        private bool ownerRequiredField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string roomId {
            get {
                return this.roomIdField;
            }
            set {
                this.roomIdField = value;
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
    }
}
