using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallCenterGetSupervisedAgentListRequest : OCIRequest {
        
        private string supervisorUserIdField;
        
        private string serviceUserIdField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private bool searchCriteriaModeOrField;
        
        private bool searchCriteriaModeOrFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
        
        private SearchCriteriaImpId[] searchCriteriaImpIdField;
        
        public UserCallCenterGetSupervisedAgentListRequest() {
            this.searchCriteriaModeOrField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supervisorUserId {
            get {
                return this.supervisorUserIdField;
            }
            set {
                this.supervisorUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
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
        public bool searchCriteriaModeOr {
            get {
                return this.searchCriteriaModeOrField;
            }
            set {
                this.searchCriteriaModeOrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchCriteriaModeOrSpecified {
            get {
                return this.searchCriteriaModeOrFieldSpecified;
            }
            set {
                this.searchCriteriaModeOrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
            get {
                return this.searchCriteriaUserLastNameField;
            }
            set {
                this.searchCriteriaUserLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
            get {
                return this.searchCriteriaUserFirstNameField;
            }
            set {
                this.searchCriteriaUserFirstNameField = value;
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
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
            get {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set {
                this.searchCriteriaExactUserDepartmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaImpId")]
        public SearchCriteriaImpId[] searchCriteriaImpId {
            get {
                return this.searchCriteriaImpIdField;
            }
            set {
                this.searchCriteriaImpIdField = value;
            }
        }
    }
}
