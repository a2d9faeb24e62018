namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserHotelingGuestModifyRequest21 : OCIRequest
    {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private bool enableAssociationLimitField;
        
        private bool enableAssociationLimitFieldSpecified;
        
        private int associationLimitHoursField;
        
        private bool associationLimitHoursFieldSpecified;
        
        private string hostUserIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
        
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }
        
        public bool enableAssociationLimit
        {
            get
            {
                return this.enableAssociationLimitField;
            }
            set
            {
                this.enableAssociationLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAssociationLimitSpecified
        {
            get
            {
                return this.enableAssociationLimitFieldSpecified;
            }
            set
            {
                this.enableAssociationLimitFieldSpecified = value;
            }
        }
        
        public int associationLimitHours
        {
            get
            {
                return this.associationLimitHoursField;
            }
            set
            {
                this.associationLimitHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool associationLimitHoursSpecified
        {
            get
            {
                return this.associationLimitHoursFieldSpecified;
            }
            set
            {
                this.associationLimitHoursFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string hostUserId
        {
            get
            {
                return this.hostUserIdField;
            }
            set
            {
                this.hostUserIdField = value;
            }
        }

        public UserHotelingGuestModifyRequest21()
        {
        }
    }
}
