namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserAnnouncementFileGetListRequest : OCIRequest {
        
        private string userIdField;
        
        private AnnouncementFileType announcementFileTypeField;
        
        private bool announcementFileTypeFieldSpecified;
        
        private bool includeAnnouncementTableField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaAnnouncementFileName[] searchCriteriaAnnouncementFileNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public AnnouncementFileType announcementFileType {
            get {
                return this.announcementFileTypeField;
            }
            set {
                this.announcementFileTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool announcementFileTypeSpecified {
            get {
                return this.announcementFileTypeFieldSpecified;
            }
            set {
                this.announcementFileTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool includeAnnouncementTable {
            get {
                return this.includeAnnouncementTableField;
            }
            set {
                this.includeAnnouncementTableField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaAnnouncementFileName")]
        public SearchCriteriaAnnouncementFileName[] searchCriteriaAnnouncementFileName {
            get {
                return this.searchCriteriaAnnouncementFileNameField;
            }
            set {
                this.searchCriteriaAnnouncementFileNameField = value;
            }
        }
    }
}
