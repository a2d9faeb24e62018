using System.Xml.Serialization;
using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserGetServiceInstanceListInSystemRequest : OCIRequest
    {

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaExactServiceType searchCriteriaExactServiceTypeField;

        private SearchCriteriaUserId[] searchCriteriaUserIdField;

        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;

        private SearchCriteriaDn[] searchCriteriaDnField;

        private SearchCriteriaExtension[] searchCriteriaExtensionField;

        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;

        private SearchCriteriaExactServiceProvider searchCriteriaExactServiceProviderField;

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
        public SearchCriteriaExactServiceType searchCriteriaExactServiceType
        {
            get
            {
                return this.searchCriteriaExactServiceTypeField;
            }
            set
            {
                this.searchCriteriaExactServiceTypeField = value;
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
    }

}
