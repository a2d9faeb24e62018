namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterMediaOnHoldSourceModify17 {
        
        private CallCenterMediaOnHoldMessageSelection audioMessageSourceSelectionField;
        
        private bool audioMessageSourceSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify audioUrlListField;
        
        private CallCenterAnnouncementFileListModify audioFileListField;
        
        private AccessDeviceEndpointModify externalAudioSourceField;
        
        private CallCenterMediaOnHoldMessageSelection videoMessageSourceSelectionField;
        
        private bool videoMessageSourceSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify videoUrlListField;
        
        private CallCenterAnnouncementFileListModify videoFileListField;
        
        private AccessDeviceEndpointModify externalVideoSourceField;
        
        /// <remarks/>
        public CallCenterMediaOnHoldMessageSelection audioMessageSourceSelection {
            get {
                return this.audioMessageSourceSelectionField;
            }
            set {
                this.audioMessageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSourceSelectionSpecified {
            get {
                return this.audioMessageSourceSelectionFieldSpecified;
            }
            set {
                this.audioMessageSourceSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDeviceEndpointModify externalAudioSource {
            get {
                return this.externalAudioSourceField;
            }
            set {
                this.externalAudioSourceField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldMessageSelection videoMessageSourceSelection {
            get {
                return this.videoMessageSourceSelectionField;
            }
            set {
                this.videoMessageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSourceSelectionSpecified {
            get {
                return this.videoMessageSourceSelectionFieldSpecified;
            }
            set {
                this.videoMessageSourceSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDeviceEndpointModify externalVideoSource {
            get {
                return this.externalVideoSourceField;
            }
            set {
                this.externalVideoSourceField = value;
            }
        }
    }
}
