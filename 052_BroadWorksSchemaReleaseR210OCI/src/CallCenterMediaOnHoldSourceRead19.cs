namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterMediaOnHoldSourceRead19 {
        
        private CallCenterMediaOnHoldMessageSelection audioMessageSourceSelectionField;
        
        private CallCenterAnnouncementURLList audioUrlListField;
        
        private CallCenterAnnouncementDescriptionList audioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;
        
        private AccessDeviceEndpointWithPortNumberRead externalAudioSourceField;
        
        private CallCenterMediaOnHoldMessageSelection videoMessageSourceSelectionField;
        
        private bool videoMessageSourceSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLList videoUrlListField;
        
        private CallCenterAnnouncementDescriptionList videoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;
        
        private AccessDeviceEndpointWithPortNumberRead externalVideoSourceField;
        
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
        public CallCenterAnnouncementURLList audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList audioMediaTypeList {
            get {
                return this.audioMediaTypeListField;
            }
            set {
                this.audioMediaTypeListField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointWithPortNumberRead externalAudioSource {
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
        public CallCenterAnnouncementURLList videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList videoMediaTypeList {
            get {
                return this.videoMediaTypeListField;
            }
            set {
                this.videoMediaTypeListField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointWithPortNumberRead externalVideoSource {
            get {
                return this.externalVideoSourceField;
            }
            set {
                this.externalVideoSourceField = value;
            }
        }
    }
}
