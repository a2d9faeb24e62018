namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAnnouncementFileGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private int filesizeField;
        
        private System.DateTime lastUploadedField;
        
        private OCITable usageTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int filesize {
            get {
                return this.filesizeField;
            }
            set {
                this.filesizeField = value;
            }
        }
        
        public System.DateTime lastUploaded {
            get {
                return this.lastUploadedField;
            }
            set {
                this.lastUploadedField = value;
            }
        }
        
        public OCITable usageTable {
            get {
                return this.usageTableField;
            }
            set {
                this.usageTableField = value;
            }
        }
    }
}
