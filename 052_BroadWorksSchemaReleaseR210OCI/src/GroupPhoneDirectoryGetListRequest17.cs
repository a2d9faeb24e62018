using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request the list of users in a group phone directory which match the specified search criteria.  The search criteria supports the maximum searches supported for the relational database used.  The response is either GroupPhoneDirectoryGetListResponse17sp3 or ErrorResponse.
    /// The response contains either the list of directory members or an ErrorResponse element indicating the reason for failure to return the list.
    /// The following elements are only used in BroadWorks Release 17.sp3 and later:
    /// searchCriteriaGroupLocationCode
    /// searchCriteriaExactUserGroup
    /// The following elements are only used in BroadWorks Release 17.sp4 and later:
    /// searchCriteriaExactUserDepartment
    /// The following elements are only used in BroadWorks Release 18.0 and later:
    /// searchCriteriaMobilePhoneNumber
    /// searchCriteriaEmailAddress
    /// The following elements are only used in BroadWorks Release 18.0 and later but not in AP 2017:
    /// searchCriteriaYahooId
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupPhoneDirectoryGetListRequest17 : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private bool isExtendedInfoRequestedField;
        private int responseSizeLimitField;
        private bool responseSizeLimitFieldSpecified;
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        private SearchCriteriaDn[] searchCriteriaDnField;
        private SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCodeField;
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        private SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumberField;
        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;
        private SearchCriteriaYahooId[] searchCriteriaYahooIdField;
        private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;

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
        /// Indicates if group extended information is requested or not.  true implies the following information in GroupDirectory will be returned: locationCode, addressLocation, postalAddress, contact, urlList, servicesAssigned, and assignedServicePacks.  false implies the extended information will not be returned.
        /// </summary>
        public bool isExtendedInfoRequested
        {
            get
            {
                return this.isExtendedInfoRequestedField;
            }
            set
            {
                this.isExtendedInfoRequestedField = value;
            }
        }

        /// <summary>
        /// The maximum number of matching users to be returned in GroupPhoneDirectoryGetListResponse17sp3.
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
        /// Maximum of 1 instance. One of the search criteria must be specified.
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
        /// Maximum of 1 instance. One of the search criteria must be specified.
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
        /// Maximum of 1 instance. One of the search criteria must be specified.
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
        /// Intended for internal use only. Searches for users by the groupLocationCode property. Maximum of 1 instance. One of the search criteria must be specified. 
        /// Available for use in AS based clients only
        /// </summary>
        [XmlElement("searchCriteriaGroupLocationCode")]
        public SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCode
        {
            get
            {
                return this.searchCriteriaGroupLocationCodeField;
            }
            set
            {
                this.searchCriteriaGroupLocationCodeField = value;
            }
        }

        /// <summary>
        /// Maximum of 1 instance. One of the search criteria must be specified.
        /// </summary>
        [XmlElement("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension
        {
            get
            {
                return this.searchCriteriaExtensionField;
            }
            set
            {
                this.searchCriteriaExtensionField = value;
            }
        }

        /// <summary>
        /// Maximum of 1 instance. One of the search criteria must be specified.
        /// </summary>
        [XmlElement("searchCriteriaMobilePhoneNumber")]
        public SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumber
        {
            get
            {
                return this.searchCriteriaMobilePhoneNumberField;
            }
            set
            {
                this.searchCriteriaMobilePhoneNumberField = value;
            }
        }

        /// <summary>
        /// Maximum of 1 instance. One of the search criteria must be specified.
        /// </summary>
        [XmlElement("searchCriteriaEmailAddress")]
        public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress
        {
            get
            {
                return this.searchCriteriaEmailAddressField;
            }
            set
            {
                this.searchCriteriaEmailAddressField = value;
            }
        }

        /// <summary>
        /// Maximum of 1 instance. One of the search criteria must be specified.
        /// </summary>
        [XmlElement("searchCriteriaYahooId")]
        public SearchCriteriaYahooId[] searchCriteriaYahooId
        {
            get
            {
                return this.searchCriteriaYahooIdField;
            }
            set
            {
                this.searchCriteriaYahooIdField = value;
            }
        }

        /// <summary>
        /// Intended for internal use only. Searches for users exclusively in this group for the nodes selected through the GroupAdminGetUserGroupTreeResponse. The UI currently imposes a maximum of 1 instance of this element; one of the search criteria must be specified.
        /// Available for use in AS based clients only
        /// </summary>
        public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup
        {
            get
            {
                return this.searchCriteriaExactUserGroupField;
            }
            set
            {
                this.searchCriteriaExactUserGroupField = value;
            }
        }

        /// <summary>
        /// Intended for internal use only. Searches for users with an exact department match in this group for the nodes selected through GroupAdminGetDepartmentTreeResponse. The UI currently imposes a maximum of 1 instance of this element; one of the search criteria must be specified.
        /// Available for use in AS based clients only
        /// </summary>
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment
        {
            get
            {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set
            {
                this.searchCriteriaExactUserDepartmentField = value;
            }
        }
    }
}
