using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupFlexibleSeatingHostGetInstanceListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string groupDepartmentNameField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
        
        private SearchCriteriaServiceInstanceName[] searchCriteriaServiceInstanceNameField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupDepartmentName {
            get {
                return this.groupDepartmentNameField;
            }
            set {
                this.groupDepartmentNameField = value;
            }
        }
        
        /// <remarks/>
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }
        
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
        
        /// <remarks/>
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
            get {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set {
                this.searchCriteriaExactUserDepartmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceInstanceName")]
        public SearchCriteriaServiceInstanceName[] searchCriteriaServiceInstanceName {
            get {
                return this.searchCriteriaServiceInstanceNameField;
            }
            set {
                this.searchCriteriaServiceInstanceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId {
            get {
                return this.searchCriteriaUserIdField;
            }
            set {
                this.searchCriteriaUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn {
            get {
                return this.searchCriteriaDnField;
            }
            set {
                this.searchCriteriaDnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension {
            get {
                return this.searchCriteriaExtensionField;
            }
            set {
                this.searchCriteriaExtensionField = value;
            }
        }
    }
}
