namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCollaborateBridgeConsolidatedModifyInstanceRequest : OCIRequest {
        private string serviceUserIdField;
        
        private UnassignPhoneNumbersLevel unassignPhoneNumbersField;
        
        private bool unassignPhoneNumbersFieldSpecified;
        
        private bool addPhoneNumberToGroupField;
        
        private bool addPhoneNumberToGroupFieldSpecified;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private CollaborateBridgeMaximumParticipants maximumBridgeParticipantsField;
        
        private string networkClassOfServiceField;
        
        private int maxCollaborateRoomParticipantsField;
        
        private bool maxCollaborateRoomParticipantsFieldSpecified;
        
        private bool supportOutdialField;
        
        private bool supportOutdialFieldSpecified;
        
        private string[] collaborateOwnerUserIdListField;
        
        private ConsolidatedUserServiceAssignment[] serviceListField;
        
        public GroupCollaborateBridgeConsolidatedModifyInstanceRequest() {
            this.addPhoneNumberToGroupField = true;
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
        
        public UnassignPhoneNumbersLevel unassignPhoneNumbers {
            get {
                return this.unassignPhoneNumbersField;
            }
            set {
                this.unassignPhoneNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unassignPhoneNumbersSpecified {
            get {
                return this.unassignPhoneNumbersFieldSpecified;
            }
            set {
                this.unassignPhoneNumbersFieldSpecified = value;
            }
        }
        
        public bool addPhoneNumberToGroup {
            get {
                return this.addPhoneNumberToGroupField;
            }
            set {
                this.addPhoneNumberToGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addPhoneNumberToGroupSpecified {
            get {
                return this.addPhoneNumberToGroupFieldSpecified;
            }
            set {
                this.addPhoneNumberToGroupFieldSpecified = value;
            }
        }
        
        public ServiceInstanceModifyProfile serviceInstanceProfile {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCollaborateRoomParticipantsSpecified {
            get {
                return this.maxCollaborateRoomParticipantsFieldSpecified;
            }
            set {
                this.maxCollaborateRoomParticipantsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportOutdialSpecified {
            get {
                return this.supportOutdialFieldSpecified;
            }
            set {
                this.supportOutdialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] collaborateOwnerUserIdList {
            get {
                return this.collaborateOwnerUserIdListField;
            }
            set {
                this.collaborateOwnerUserIdListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userServiceServiceName", IsNullable=false)]
        public ConsolidatedUserServiceAssignment[] serviceList {
            get {
                return this.serviceListField;
            }
            set {
                this.serviceListField = value;
            }
        }
    }
}
