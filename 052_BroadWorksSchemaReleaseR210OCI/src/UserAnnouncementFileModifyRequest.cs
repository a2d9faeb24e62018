namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserAnnouncementFileModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private AnnouncementFileKey announcementFileKeyField;
        
        private string newAnnouncementFileNameField;
        
        private LabeledMediaFileResource announcementFileField;
        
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
        public AnnouncementFileKey announcementFileKey {
            get {
                return this.announcementFileKeyField;
            }
            set {
                this.announcementFileKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newAnnouncementFileName {
            get {
                return this.newAnnouncementFileNameField;
            }
            set {
                this.newAnnouncementFileNameField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource announcementFile {
            get {
                return this.announcementFileField;
            }
            set {
                this.announcementFileField = value;
            }
        }
    }
}
