namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDnGetUtilizationResponse : OCIDataResponse
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private string userIdField;
        private UserType userTypeField;
        private bool userTypeFieldSpecified;
        private bool isGroupCallingLineIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
    }
}
