namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCollaborateBridgeGetInstanceResponse20sp1 : OCIDataResponse {
        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;
        private CollaborateBridgeMaximumParticipants maximumBridgeParticipantsField;
        private string networkClassOfServiceField;
        private bool isDefaultField;
        private int maxCollaborateRoomParticipantsField;
        private bool supportOutdialField;
        private OCITable collaborateOwnerUserTableField;
        /// <remarks/>
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        /// <remarks/>
        public CollaborateBridgeMaximumParticipants maximumBridgeParticipants {
            get {
                return this.maximumBridgeParticipantsField;
            }
            set {
                this.maximumBridgeParticipantsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        /// <remarks/>
        public bool isDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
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
        public bool supportOutdial {
            get {
                return this.supportOutdialField;
            }
            set {
                this.supportOutdialField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OCITable collaborateOwnerUserTable {
            get {
                return this.collaborateOwnerUserTableField;
            }
            set {
                this.collaborateOwnerUserTableField = value;
            }
        }
    }
}
