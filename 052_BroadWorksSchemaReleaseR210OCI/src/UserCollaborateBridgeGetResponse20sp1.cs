namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCollaborateBridgeGetResponse20sp1 : OCIDataResponse {
        private string bridgeIdField;
        private string bridgeNameField;
        private string phoneNumberField;
        private string extensionField;
        private AlternateNumberEntry21[] alternateNumberEntryField;
        private bool supportOutDialField;
        private int maxCollaborateRoomParticipantsField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string bridgeId {
            get {
                return this.bridgeIdField;
            }
            set {
                this.bridgeIdField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string bridgeName {
            get {
                return this.bridgeNameField;
            }
            set {
                this.bridgeNameField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alternateNumberEntry")]
        public AlternateNumberEntry21[] alternateNumberEntry {
            get {
                return this.alternateNumberEntryField;
            }
            set {
                this.alternateNumberEntryField = value;
            }
        }
        /// <remarks/>
        public bool supportOutDial {
            get {
                return this.supportOutDialField;
            }
            set {
                this.supportOutDialField = value;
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
    }
}
