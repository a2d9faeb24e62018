namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAnnouncementRepositoryGetSettingsResponse : OCIDataResponse {
        
        private int totalFileSizeField;
        
        private int maxAudioFileSizeField;
        
        private int maxVideoFileSizeField;
        
        private int maxFileSizeField;
        
        public int totalFileSize {
            get {
                return this.totalFileSizeField;
            }
            set {
                this.totalFileSizeField = value;
            }
        }
        
        public int maxAudioFileSize {
            get {
                return this.maxAudioFileSizeField;
            }
            set {
                this.maxAudioFileSizeField = value;
            }
        }
        
        public int maxVideoFileSize {
            get {
                return this.maxVideoFileSizeField;
            }
            set {
                this.maxVideoFileSizeField = value;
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
