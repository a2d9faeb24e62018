using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the GroupSessionAdmissionControlGroupGetRequest21sp1.
    /// Contains the customer SAC profile configuration data.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupSessionAdmissionControlGroupGetResponse21sp1V2 : OCIDataResponse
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

        private AccessDevice[] devicesField;

        private bool blockEmergencyAndRepairCallsDueToSACLimitsField;

        private string mediaGroupNameField;

        private string accessInfoPatternField;

        /// <remarks/>
        public int maxSession
        {
            get
            {
                return this.maxSessionField;
            }
            set
            {
                this.maxSessionField = value;
            }
        }

        /// <remarks/>
        public int maxUserOriginatingSessions
        {
            get
            {
                return this.maxUserOriginatingSessionsField;
            }
            set
            {
                this.maxUserOriginatingSessionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserOriginatingSessionsSpecified
        {
            get
            {
                return this.maxUserOriginatingSessionsFieldSpecified;
            }
            set
            {
                this.maxUserOriginatingSessionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxUserTerminatingSessions
        {
            get
            {
                return this.maxUserTerminatingSessionsField;
            }
            set
            {
                this.maxUserTerminatingSessionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserTerminatingSessionsSpecified
        {
            get
            {
                return this.maxUserTerminatingSessionsFieldSpecified;
            }
            set
            {
                this.maxUserTerminatingSessionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int reservedSession
        {
            get
            {
                return this.reservedSessionField;
            }
            set
            {
                this.reservedSessionField = value;
            }
        }

        /// <remarks/>
        public int reservedUserOriginatingSessions
        {
            get
            {
                return this.reservedUserOriginatingSessionsField;
            }
            set
            {
                this.reservedUserOriginatingSessionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserOriginatingSessionsSpecified
        {
            get
            {
                return this.reservedUserOriginatingSessionsFieldSpecified;
            }
            set
            {
                this.reservedUserOriginatingSessionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int reservedUserTerminatingSessions
        {
            get
            {
                return this.reservedUserTerminatingSessionsField;
            }
            set
            {
                this.reservedUserTerminatingSessionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserTerminatingSessionsSpecified
        {
            get
            {
                return this.reservedUserTerminatingSessionsFieldSpecified;
            }
            set
            {
                this.reservedUserTerminatingSessionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool defaultGroup
        {
            get
            {
                return this.defaultGroupField;
            }
            set
            {
                this.defaultGroupField = value;
            }
        }

        /// <remarks/>
        public bool countIntraSACGroupSessions
        {
            get
            {
                return this.countIntraSACGroupSessionsField;
            }
            set
            {
                this.countIntraSACGroupSessionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("devices")]
        public AccessDevice[] devices
        {
            get
            {
                return this.devicesField;
            }
            set
            {
                this.devicesField = value;
            }
        }

        /// <remarks/>
        public bool blockEmergencyAndRepairCallsDueToSACLimits
        {
            get
            {
                return this.blockEmergencyAndRepairCallsDueToSACLimitsField;
            }
            set
            {
                this.blockEmergencyAndRepairCallsDueToSACLimitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string mediaGroupName
        {
            get
            {
                return this.mediaGroupNameField;
            }
            set
            {
                this.mediaGroupNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string accessInfoPattern
        {
            get
            {
                return this.accessInfoPatternField;
            }
            set
            {
                this.accessInfoPatternField = value;
            }
        }
    }
}
