namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AutoAttendantModifyMenu16 {
        
        private AnnouncementSelection announcementSelectionField;
        
        private bool announcementSelectionFieldSpecified;
        
        private LabeledMediaFileResource audioFileField;
        
        private LabeledMediaFileResource videoFileField;
        
        private bool enableFirstMenuLevelExtensionDialingField;
        
        private bool enableFirstMenuLevelExtensionDialingFieldSpecified;
        
        private AutoAttendantKeyModifyConfiguration[] keyConfigurationField;
        
        public AnnouncementSelection announcementSelection {
            get {
                return this.announcementSelectionField;
            }
            set {
                this.announcementSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool announcementSelectionSpecified {
            get {
                return this.announcementSelectionFieldSpecified;
            }
            set {
                this.announcementSelectionFieldSpecified = value;
            }
        }
        
        public LabeledMediaFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        public LabeledMediaFileResource videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
        
        public bool enableFirstMenuLevelExtensionDialing {
            get {
                return this.enableFirstMenuLevelExtensionDialingField;
            }
            set {
                this.enableFirstMenuLevelExtensionDialingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFirstMenuLevelExtensionDialingSpecified {
            get {
                return this.enableFirstMenuLevelExtensionDialingFieldSpecified;
            }
            set {
                this.enableFirstMenuLevelExtensionDialingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("keyConfiguration")]
        public AutoAttendantKeyModifyConfiguration[] keyConfiguration {
            get {
                return this.keyConfigurationField;
            }
            set {
                this.keyConfigurationField = value;
            }
        }
    }
}
