using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request a list of departments in a group.
    /// The response is either GroupDepartmentGetListResponse or an ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupDepartmentGetListRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private bool includeEnterpriseDepartmentsField;

        /// <summary>
        /// An identifier for the Service Provider.
        /// </summary>
        [XmlElement(DataType = "token")]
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

        /// <summary>
        /// An identifier for the Group.
        /// </summary>
        [XmlElement(DataType = "token")]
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

        /// <summary>
        /// Indicates whether the department names of the enterprise should be returned in addition to the departments of the group specified. If true department names, in both enterprise and group context, will be returned.
        /// </summary>
        public bool includeEnterpriseDepartments
        {
            get
            {
                return this.includeEnterpriseDepartmentsField;
            }
            set
            {
                this.includeEnterpriseDepartmentsField = value;
            }
        }
    }
}
