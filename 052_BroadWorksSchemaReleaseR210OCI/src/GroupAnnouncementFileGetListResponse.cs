namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAnnouncementFileGetListResponse : OCIDataResponse {
        
        private OCITable announcementTableField;
        
        private int totalFileSizeField;
        
        private int maxFileSizeField;
        
        public OCITable announcementTable {
            get {
                return this.announcementTableField;
            }
            set {
                this.announcementTableField = value;
            }
        }
        
        public int totalFileSize {
            get {
                return this.totalFileSizeField;
            }
            set {
                this.totalFileSizeField = value;
            }
        }
        
        public int maxFileSize {
            get {
                return this.maxFileSizeField;
            }
            set {
                this.maxFileSizeField = value;
            }
        }
    }
}
