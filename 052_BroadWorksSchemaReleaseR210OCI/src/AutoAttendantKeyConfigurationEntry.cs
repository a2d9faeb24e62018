namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AutoAttendantKeyConfigurationEntry {
        
        private string descriptionField;
        
        private AutoAttendantKeyAction actionField;
        
        private string phoneNumberField;
        
        private LabeledMediaFileResource audioFileField;
        
        private LabeledMediaFileResource videoFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantKeyAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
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
    }
}
