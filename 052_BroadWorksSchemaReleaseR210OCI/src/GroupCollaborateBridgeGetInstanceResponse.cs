using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCollaborateBridgeGetInstanceResponse : OCIDataResponse
    {
        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;
        private CollaborateBridgeMaximumParticipants maximumBridgeParticipantsField;
        private string networkClassOfServiceField;
        private bool isDefaultField;
        private int maxCollaborateRoomParticipantsField;
        private bool supportOutdialField;
        private OCITable collaborateOwnerUserTableField;
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile { get { return this.serviceInstanceProfileField; } set { this.serviceInstanceProfileField = value; } }
        public CollaborateBridgeMaximumParticipants maximumBridgeParticipants { get { return this.maximumBridgeParticipantsField; } set { this.maximumBridgeParticipantsField = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string networkClassOfService { get { return this.networkClassOfServiceField; } set { this.networkClassOfServiceField = value; } }
        public bool isDefault { get { return this.isDefaultField; } set { this.isDefaultField = value; } }
        public int maxCollaborateRoomParticipants { get { return this.maxCollaborateRoomParticipantsField; } set { this.maxCollaborateRoomParticipantsField = value; } }
        public bool supportOutdial { get { return this.supportOutdialField; } set { this.supportOutdialField = value; } }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public OCITable collaborateOwnerUserTable { get { return this.collaborateOwnerUserTableField; } set { this.collaborateOwnerUserTableField = value; } }
    }
}
