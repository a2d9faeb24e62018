namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPAuthenticationTrunkGroupLockoutGetRequest : OCIRequest
    {
        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderIdField;

        private SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationTypeField;

        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;

        private SearchCriteriaTrunkGroupName[] searchCriteriaTrunkGroupNameField;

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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceProviderId")]
        public SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderId
        {
            get
            {
                return this.searchCriteriaServiceProviderIdField;
            }
            set
            {
                this.searchCriteriaServiceProviderIdField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationType
        {
            get
            {
                return this.searchCriteriaExactOrganizationTypeField;
            }
            set
            {
                this.searchCriteriaExactOrganizationTypeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaTrunkGroupName")]
        public SearchCriteriaTrunkGroupName[] searchCriteriaTrunkGroupName
        {
            get
            {
                return this.searchCriteriaTrunkGroupNameField;
            }
            set
            {
                this.searchCriteriaTrunkGroupNameField = value;
            }
        }
    }
}
