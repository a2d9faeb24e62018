using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterGetAvailableSupervisorListRequest : OCIRequest
    {
        private string serviceProviderIdField;

        private string groupIdField;

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;

        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;

        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;

        private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;

        private SearchCriteriaUserId[] searchCriteriaUserIdField;

        private SearchCriteriaDn[] searchCriteriaDnField;

        private SearchCriteriaExtension[] searchCriteriaExtensionField;

        [XmlElement(DataType = "token")]
        public string serviceProviderId
        {
            get { return serviceProviderIdField; }
            set { serviceProviderIdField = value; }
        }

        [XmlElement(DataType = "token")]
        public string groupId
        {
            get { return groupIdField; }
            set { groupIdField = value; }
        }

        public int responseSizeLimit
        {
            get { return responseSizeLimitField; }
            set { responseSizeLimitField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified
        {
            get { return responseSizeLimitFieldSpecified; }
            set { responseSizeLimitFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName
        {
            get { return searchCriteriaUserLastNameField; }
            set { searchCriteriaUserLastNameField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName
        {
            get { return searchCriteriaUserFirstNameField; }
            set { searchCriteriaUserFirstNameField = value; }
        }

        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment
        {
            get { return searchCriteriaExactUserDepartmentField; }
            set { searchCriteriaExactUserDepartmentField = value; }
        }

        public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup
        {
            get { return searchCriteriaExactUserGroupField; }
            set { searchCriteriaExactUserGroupField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId
        {
            get { return searchCriteriaUserIdField; }
            set { searchCriteriaUserIdField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn
        {
            get { return searchCriteriaDnField; }
            set { searchCriteriaDnField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension
        {
            get { return searchCriteriaExtensionField; }
            set { searchCriteriaExtensionField = value; }
        }
    }
}
