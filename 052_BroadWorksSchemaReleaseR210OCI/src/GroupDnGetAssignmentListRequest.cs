using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Get the list of phone numbers for the group and matching the search criteria.
    /// The response is either GroupDnGetAssignmentListResponse or ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupDnGetAssignmentListRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private int responseSizeLimitField;
        private bool responseSizeLimitFieldSpecified;
        private SearchCriteriaDn[] searchCriteriaDnField;
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        private SearchCriteriaExactDnDepartment searchCriteriaExactDnDepartmentField;
        private SearchCriteriaExactDnActivation searchCriteriaExactDnActivationField;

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
        /// Allows the client to restrict the query to a requested size.
        /// </summary>
        public int responseSizeLimit
        {
            get
            {
                return this.responseSizeLimitField;
            }
            set
            {
                this.responseSizeLimitField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the responseSizeLimit property is specified.
        /// </summary>
        [XmlIgnore]
        public bool responseSizeLimitSpecified
        {
            get
            {
                return this.responseSizeLimitFieldSpecified;
            }
            set
            {
                this.responseSizeLimitFieldSpecified = value;
            }
        }

        /// <summary>
        /// Maximum of one instance. At least one of the search criteria must be specified. However, if one of the others is specified, this one is optional.
        /// </summary>
        [XmlElement("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn
        {
            get
            {
                return this.searchCriteriaDnField;
            }
            set
            {
                this.searchCriteriaDnField = value;
            }
        }

        /// <summary>
        /// Maximum of one instance. At least one of the search criteria must be specified. However, if one of the others is specified, this one is optional.
        /// </summary>
        [XmlElement("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName
        {
            get
            {
                return this.searchCriteriaUserFirstNameField;
            }
            set
            {
                this.searchCriteriaUserFirstNameField = value;
            }
        }

        /// <summary>
        /// Maximum of one instance. At least one of the search criteria must be specified. However, if one of the others is specified, this one is optional.
        /// </summary>
        [XmlElement("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName
        {
            get
            {
                return this.searchCriteriaUserLastNameField;
            }
            set
            {
                this.searchCriteriaUserLastNameField = value;
            }
        }

        /// <summary>
        /// Intended for internal use only. Searches for phone numbers of users within the departmentKey of this group selected in GroupAdminGetDepartmentTreeResponse. The UI currently imposes a maximum of 1 instance of this element, at least one of the search criteria must be specified.
        /// Available for use in AS based clients only
        /// </summary>
        public SearchCriteriaExactDnDepartment searchCriteriaExactDnDepartment
        {
            get
            {
                return this.searchCriteriaExactDnDepartmentField;
            }
            set
            {
                this.searchCriteriaExactDnDepartmentField = value;
            }
        }

        /// <summary>
        /// Intended for internal use only. Used to obtain all the unassigned DNs, including private and shared Call Center DNs. The UI currently imposes a maximum of 1 instance of this element, at least one of the search criteria must be specified.
        /// Available for use in AS based clients only
        /// </summary>
        public SearchCriteriaExactDnActivation searchCriteriaExactDnActivation
        {
            get
            {
                return this.searchCriteriaExactDnActivationField;
            }
            set
            {
                this.searchCriteriaExactDnActivationField = value;
            }
        }
    }
}
