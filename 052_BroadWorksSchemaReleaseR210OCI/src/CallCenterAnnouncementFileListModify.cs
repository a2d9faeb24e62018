namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterAnnouncementFileListModify {
        
        private LabeledMediaFileResource file1Field;
        
        private LabeledMediaFileResource file2Field;
        
        private LabeledMediaFileResource file3Field;
        
        private LabeledMediaFileResource file4Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LabeledMediaFileResource file1 {
            get {
                return this.file1Field;
            }
            set {
                this.file1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LabeledMediaFileResource file2 {
            get {
                return this.file2Field;
            }
            set {
                this.file2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LabeledMediaFileResource file3 {
            get {
                return this.file3Field;
            }
            set {
                this.file3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LabeledMediaFileResource file4 {
            get {
                return this.file4Field;
            }
            set {
                this.file4Field = value;
            }
        }
    }
}
