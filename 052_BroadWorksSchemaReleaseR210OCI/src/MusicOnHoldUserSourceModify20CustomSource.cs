namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MusicOnHoldUserSourceModify20CustomSource {
        
        private AnnouncementFileKey audioFileField;
        
        private AnnouncementFileKey videoFileField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileKey audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileKey videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
    }
}
