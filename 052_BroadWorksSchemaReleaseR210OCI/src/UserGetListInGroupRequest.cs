using System.Xml.Serialization;
using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserGetListInGroupRequest : OCIRequest
    {

        private string serviceProviderIdField;

        private string groupIdField;

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;

        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;

        private SearchCriteriaDn[] searchCriteriaDnField;

        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;

        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;

        private SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroupField;

        private SearchCriteriaUserId[] searchCriteriaUserIdField;

        private SearchCriteriaExtension[] searchCriteriaExtensionField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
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

        /// <remarks/>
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

        /// <remarks/>
        public SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroup
        {
            get
            {
                return this.searchCriteriaExactUserInTrunkGroupField;
            }
            set
            {
                this.searchCriteriaExactUserInTrunkGroupField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId
        {
            get
            {
                return this.searchCriteriaUserIdField;
            }
            set
            {
                this.searchCriteriaUserIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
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
    }
}
