namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserHotelingGuestModifyRequest : OCIRequest {
        private string userIdField;

        private bool isActiveField;

        private bool isActiveFieldSpecified;

        private bool enableAssociationLimitField;

        private bool enableAssociationLimitFieldSpecified;

        private int associationLimitHoursField;

        private bool associationLimitHoursFieldSpecified;

        private string hostUserIdField;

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
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableAssociationLimit {
            get {
                return this.enableAssociationLimitField;
            }
            set {
                this.enableAssociationLimitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAssociationLimitSpecified {
            get {
                return this.enableAssociationLimitFieldSpecified;
            }
            set {
                this.enableAssociationLimitFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int associationLimitHours {
            get {
                return this.associationLimitHoursField;
            }
            set {
                this.associationLimitHoursField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool associationLimitHoursSpecified {
            get {
                return this.associationLimitHoursFieldSpecified;
            }
            set {
                this.associationLimitHoursFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string hostUserId {
            get {
                return this.hostUserIdField;
            }
            set {
                this.hostUserIdField = value;
            }
        }
    }
}
