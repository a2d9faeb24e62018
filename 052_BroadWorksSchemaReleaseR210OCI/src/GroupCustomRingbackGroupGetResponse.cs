#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCustomRingbackGroupGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private ExtendedFileResourceSelection audioSelectionField;
        
        private string audioFileDescriptionField;
        
        private string audioFileUrlField;
        
        private ExtendedFileResourceSelection videoSelectionField;
        
        private string videoFileDescriptionField;
        
        private string videoFileUrlField;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public ExtendedFileResourceSelection audioSelection {
            get {
                return this.audioSelectionField;
            }
            set {
                this.audioSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileUrl {
            get {
                return this.audioFileUrlField;
            }
            set {
                this.audioFileUrlField = value;
            }
        }
        
        public ExtendedFileResourceSelection videoSelection {
            get {
                return this.videoSelectionField;
            }
            set {
                this.videoSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileUrl {
            get {
                return this.videoFileUrlField;
            }
            set {
                this.videoFileUrlField = value;
            }
        }
    }
}

#pragma warning restore 1591
