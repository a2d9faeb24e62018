namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AutoAttendantAddMenu16 {
        
        private AnnouncementSelection announcementSelectionField;
        
        private LabeledMediaFileResource audioFileField;
        
        private LabeledMediaFileResource videoFileField;
        
        private bool enableFirstMenuLevelExtensionDialingField;
        
        private AutoAttendantKeyConfiguration[] keyConfigurationField;
        
        /// <remarks/>
        public AnnouncementSelection announcementSelection {
            get {
                return this.announcementSelectionField;
            }
            set {
                this.announcementSelectionField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
        
        /// <remarks/>
        public bool enableFirstMenuLevelExtensionDialing {
            get {
                return this.enableFirstMenuLevelExtensionDialingField;
            }
            set {
                this.enableFirstMenuLevelExtensionDialingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("keyConfiguration")]
        public AutoAttendantKeyConfiguration[] keyConfiguration {
            get {
                return this.keyConfigurationField;
            }
            set {
                this.keyConfigurationField = value;
            }
        }
    }
}
