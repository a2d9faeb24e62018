namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterAnnouncementMediaFileTypeList {
        
        private MediaFileType mediaType1Field;
        
        private bool mediaType1FieldSpecified;
        
        private MediaFileType mediaType2Field;
        
        private bool mediaType2FieldSpecified;
        
        private MediaFileType mediaType3Field;
        
        private bool mediaType3FieldSpecified;
        
        private MediaFileType mediaType4Field;
        
        private bool mediaType4FieldSpecified;
        
        public MediaFileType mediaType1 {
            get {
                return this.mediaType1Field;
            }
            set {
                this.mediaType1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaType1Specified {
            get {
                return this.mediaType1FieldSpecified;
            }
            set {
                this.mediaType1FieldSpecified = value;
            }
        }
        
        public MediaFileType mediaType2 {
            get {
                return this.mediaType2Field;
            }
            set {
                this.mediaType2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaType2Specified {
            get {
                return this.mediaType2FieldSpecified;
            }
            set {
                this.mediaType2FieldSpecified = value;
            }
        }
        
        public MediaFileType mediaType3 {
            get {
                return this.mediaType3Field;
            }
            set {
                this.mediaType3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaType3Specified {
            get {
                return this.mediaType3FieldSpecified;
            }
            set {
                this.mediaType3FieldSpecified = value;
            }
        }
        
        public MediaFileType mediaType4 {
            get {
                return this.mediaType4Field;
            }
            set {
                this.mediaType4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaType4Specified {
            get {
                return this.mediaType4FieldSpecified;
            }
            set {
                this.mediaType4FieldSpecified = value;
            }
        }
    }
}
