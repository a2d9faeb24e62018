namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupRoutePointExternalSystemGetAssignedRoutePointListRequest : OCIRequest {
        
        private string serviceProviderIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        private string groupIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        private string externalSystemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string externalSystem {
            get {
                return this.externalSystemField;
            }
            set {
                this.externalSystemField = value;
            }
        }
        
        private int responseSizeLimitField;

        /// <remarks/>
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }

        private bool responseSizeLimitFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
        
        private SearchCriteriaRoutePointName[] searchCriteriaRoutePointNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaRoutePointName")]
        public SearchCriteriaRoutePointName[] searchCriteriaRoutePointName {
            get {
                return this.searchCriteriaRoutePointNameField;
            }
            set {
                this.searchCriteriaRoutePointNameField = value;
            }
        }
    }
}
