namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCollaborateInstantRoomGetResponse : OCIDataResponse {
        private string roomNameField;
        private System.DateTime instantRoomStartTimeField;
        private System.DateTime instantRoomEndTimeField;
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
        public System.DateTime instantRoomStartTime {
            get {
                return this.instantRoomStartTimeField;
            }
            set {
                this.instantRoomStartTimeField = value;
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
    }
}
