using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseSessionAdmissionControlGroupGetResponse21sp1 : OCIDataResponse
    {
        private int maxSessionField;
        private int maxUserOriginatingSessionsField;
        private bool maxUserOriginatingSessionsFieldSpecified;
        private int maxUserTerminatingSessionsField;
        private bool maxUserTerminatingSessionsFieldSpecified;
        private int reservedSessionField;
        private int reservedUserOriginatingSessionsField;
        private bool reservedUserOriginatingSessionsFieldSpecified;
        private int reservedUserTerminatingSessionsField;
        private bool reservedUserTerminatingSessionsFieldSpecified;
        private bool defaultGroupField;
        private bool countIntraSACGroupSessionsField;
        private EnterpriseAccessDevice[] devicesField;
        private bool blockEmergencyAndRepairCallsDueToSACLimitsField;
        private string mediaGroupNameField;
        public int maxSession { get { return this.maxSessionField; } set { this.maxSessionField = value; } }
        public int maxUserOriginatingSessions { get { return this.maxUserOriginatingSessionsField; } set { this.maxUserOriginatingSessionsField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserOriginatingSessionsSpecified { get { return this.maxUserOriginatingSessionsFieldSpecified; } set { this.maxUserOriginatingSessionsFieldSpecified = value; } }
        public int maxUserTerminatingSessions { get { return this.maxUserTerminatingSessionsField; } set { this.maxUserTerminatingSessionsField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserTerminatingSessionsSpecified { get { return this.maxUserTerminatingSessionsFieldSpecified; } set { this.maxUserTerminatingSessionsFieldSpecified = value; } }
        public int reservedSession { get { return this.reservedSessionField; } set { this.reservedSessionField = value; } }
        public int reservedUserOriginatingSessions { get { return this.reservedUserOriginatingSessionsField; } set { this.reservedUserOriginatingSessionsField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserOriginatingSessionsSpecified { get { return this.reservedUserOriginatingSessionsFieldSpecified; } set { this.reservedUserOriginatingSessionsFieldSpecified = value; } }
        public int reservedUserTerminatingSessions { get { return this.reservedUserTerminatingSessionsField; } set { this.reservedUserTerminatingSessionsField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserTerminatingSessionsSpecified { get { return this.reservedUserTerminatingSessionsFieldSpecified; } set { this.reservedUserTerminatingSessionsFieldSpecified = value; } }
        public bool defaultGroup { get { return this.defaultGroupField; } set { this.defaultGroupField = value; } }
        public bool countIntraSACGroupSessions { get { return this.countIntraSACGroupSessionsField; } set { this.countIntraSACGroupSessionsField = value; } }
        [System.Xml.Serialization.XmlElementAttribute("devices")]
        public EnterpriseAccessDevice[] devices { get { return this.devicesField; } set { this.devicesField = value; } }
        public bool blockEmergencyAndRepairCallsDueToSACLimits { get { return this.blockEmergencyAndRepairCallsDueToSACLimitsField; } set { this.blockEmergencyAndRepairCallsDueToSACLimitsField = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string mediaGroupName { get { return this.mediaGroupNameField; } set { this.mediaGroupNameField = value; } }
    }
}
