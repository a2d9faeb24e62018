using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request the list of Call Center services defined for the specified group.
    /// Only the Route Point name search is supported.
    /// 
    /// The responsesizelimit is used to control the maximum number of rows sent back to the client that
    /// requests it. i.e. the system can be configured to restrict this to a value less than
    /// what the client asks for. The provisioning client GUI typically asks for 1000 at a time
    /// and will always accept what the system sends back.
    /// 
    /// Replaced By: GroupRoutePointGetInstanceListRequest17 in AS data mode
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetInstanceListRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private string serviceProviderIdField;

        private string groupIdField;

        private string groupDepartmentNameField;

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaRoutePointName[] searchCriteriaRoutePointNameField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupDepartmentName
        {
            get
            {
                return this.groupDepartmentNameField;
            }
            set
            {
                this.groupDepartmentNameField = value;
            }
        }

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
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaRoutePointName")]
        public SearchCriteriaRoutePointName[] searchCriteriaRoutePointName
        {
            get
            {
                return this.searchCriteriaRoutePointNameField;
            }
            set
            {
                this.searchCriteriaRoutePointNameField = value;
            }
        }
    }
}
