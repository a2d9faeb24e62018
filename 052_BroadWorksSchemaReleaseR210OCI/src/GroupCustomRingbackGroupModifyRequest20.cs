namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCustomRingbackGroupModifyRequest20 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private ExtendedFileResourceSelection audioSelectionField;
        
        private bool audioSelectionFieldSpecified;
        
        private ExtendedMediaFileResource20 audioFileField;
        
        private ExtendedFileResourceSelection videoSelectionField;
        
        private bool videoSelectionFieldSpecified;
        
        private ExtendedMediaFileResource20 videoFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioSelectionSpecified {
            get {
                return this.audioSelectionFieldSpecified;
            }
            set {
                this.audioSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ExtendedMediaFileResource20 audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoSelectionSpecified {
            get {
                return this.videoSelectionFieldSpecified;
            }
            set {
                this.videoSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ExtendedMediaFileResource20 videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
    }
}
