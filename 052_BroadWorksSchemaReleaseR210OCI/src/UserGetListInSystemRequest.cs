using System.Xml.Serialization;
using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
   	public class UserGetListInSystemRequest  : OCIRequest
    {

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;

        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;

        private SearchCriteriaDn[] searchCriteriaDnField;

        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;

        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;

        private SearchCriteriaExactServiceProvider searchCriteriaExactServiceProviderField;

        private SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroupField;

        private SearchCriteriaExactUserNetworkClassOfService searchCriteriaExactUserNetworkClassOfServiceField;

        private SearchCriteriaUserId[] searchCriteriaUserIdField;

        private SearchCriteriaExtension[] searchCriteriaExtensionField;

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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupId")]
        public SearchCriteriaGroupId[] searchCriteriaGroupId
        {
            get
            {
                return this.searchCriteriaGroupIdField;
            }
            set
            {
                this.searchCriteriaGroupIdField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactServiceProvider searchCriteriaExactServiceProvider
        {
            get
            {
                return this.searchCriteriaExactServiceProviderField;
            }
            set
            {
                this.searchCriteriaExactServiceProviderField = value;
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
        public SearchCriteriaExactUserNetworkClassOfService searchCriteriaExactUserNetworkClassOfService
        {
            get
            {
                return this.searchCriteriaExactUserNetworkClassOfServiceField;
            }
            set
            {
                this.searchCriteriaExactUserNetworkClassOfServiceField = value;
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
