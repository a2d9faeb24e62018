namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCollaborateBridgeAddInstanceRequest20sp1 : OCIRequest {
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private ServiceInstanceAddProfile serviceInstanceProfileField;
        
        private CollaborateBridgeMaximumParticipants maximumBridgeParticipantsField;
        
        private string networkClassOfServiceField;
        
        private int maxCollaborateRoomParticipantsField;
        
        private bool supportOutdialField;
        
        private string[] collaborateOwnerUserIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public ServiceInstanceAddProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        public CollaborateBridgeMaximumParticipants maximumBridgeParticipants {
            get {
                return this.maximumBridgeParticipantsField;
            }
            set {
                this.maximumBridgeParticipantsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        
        public int maxCollaborateRoomParticipants {
            get {
                return this.maxCollaborateRoomParticipantsField;
            }
            set {
                this.maxCollaborateRoomParticipantsField = value;
            }
        }
        
        public bool supportOutdial {
            get {
                return this.supportOutdialField;
            }
            set {
                this.supportOutdialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("collaborateOwnerUserId", DataType="token")]
        public string[] collaborateOwnerUserId {
            get {
                return this.collaborateOwnerUserIdField;
            }
            set {
                this.collaborateOwnerUserIdField = value;
            }
        }
    }
}
