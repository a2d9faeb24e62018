namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDnGetUtilizationResponse14sp3 : OCIDataResponse
    {

        private string serviceProviderIdField;

        private string groupIdField;

        private string userIdField;

        private UserType userTypeField;

        private bool userTypeFieldSpecified;

        private bool isGroupCallingLineIdField;

        private bool isActivatedField;

        private bool isActivatedFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public UserType userType
        {
            get
            {
                return this.userTypeField;
            }
            set
            {
                this.userTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userTypeSpecified
        {
            get
            {
                return this.userTypeFieldSpecified;
            }
            set
            {
                this.userTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isGroupCallingLineId
        {
            get
            {
                return this.isGroupCallingLineIdField;
            }
            set
            {
                this.isGroupCallingLineIdField = value;
            }
        }

        /// <remarks/>
        public bool isActivated
        {
            get
            {
                return this.isActivatedField;
            }
            set
            {
                this.isActivatedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActivatedSpecified
        {
            get
            {
                return this.isActivatedFieldSpecified;
            }
            set
            {
                this.isActivatedFieldSpecified = value;
            }
        }
    }
}
