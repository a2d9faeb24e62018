namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserPreAlertingAnnouncementGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private ExtendedFileResourceSelection audioSelectionField;
        
        private string audioFileDescriptionField;
        
        private MediaFileType audioMediaTypeField;
        
        private bool audioMediaTypeFieldSpecified;
        
        private string audioFileUrlField;
        
        private ExtendedFileResourceSelection videoSelectionField;
        
        private string videoFileDescriptionField;
        
        private MediaFileType videoMediaTypeField;
        
        private bool videoMediaTypeFieldSpecified;
        
        private string videoFileUrlField;
        
        private OCITable criteriaTableField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection audioSelection {
            get {
                return this.audioSelectionField;
            }
            set {
                this.audioSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType audioMediaType {
            get {
                return this.audioMediaTypeField;
            }
            set {
                this.audioMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMediaTypeSpecified {
            get {
                return this.audioMediaTypeFieldSpecified;
            }
            set {
                this.audioMediaTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileUrl {
            get {
                return this.audioFileUrlField;
            }
            set {
                this.audioFileUrlField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection videoSelection {
            get {
                return this.videoSelectionField;
            }
            set {
                this.videoSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType videoMediaType {
            get {
                return this.videoMediaTypeField;
            }
            set {
                this.videoMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMediaTypeSpecified {
            get {
                return this.videoMediaTypeFieldSpecified;
            }
            set {
                this.videoMediaTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileUrl {
            get {
                return this.videoFileUrlField;
            }
            set {
                this.videoFileUrlField = value;
            }
        }
        
        /// <remarks/>
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }
}
