namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterMediaOnHoldSourceRead17 {
        
        private CallCenterMediaOnHoldMessageSelection audioMessageSourceSelectionField;
        
        private CallCenterAnnouncementURLList audioUrlListField;
        
        private CallCenterAnnouncementDescriptionList audioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;
        
        private AccessDeviceEndpointRead14 externalAudioSourceField;
        
        private CallCenterMediaOnHoldMessageSelection videoMessageSourceSelectionField;
        
        private bool videoMessageSourceSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLList videoUrlListField;
        
        private CallCenterAnnouncementDescriptionList videoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;
        
        private AccessDeviceEndpointRead14 externalVideoSourceField;
        
        public CallCenterMediaOnHoldMessageSelection audioMessageSourceSelection {
            get {
                return this.audioMessageSourceSelectionField;
            }
            set {
                this.audioMessageSourceSelectionField = value;
            }
        }
        
        public CallCenterAnnouncementURLList audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList audioMediaTypeList {
            get {
                return this.audioMediaTypeListField;
            }
            set {
                this.audioMediaTypeListField = value;
            }
        }
        
        public AccessDeviceEndpointRead14 externalAudioSource {
            get {
                return this.externalAudioSourceField;
            }
            set {
                this.externalAudioSourceField = value;
            }
        }
        
        public CallCenterMediaOnHoldMessageSelection videoMessageSourceSelection {
            get {
                return this.videoMessageSourceSelectionField;
            }
            set {
                this.videoMessageSourceSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSourceSelectionSpecified {
            get {
                return this.videoMessageSourceSelectionFieldSpecified;
            }
            set {
                this.videoMessageSourceSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLList videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList videoMediaTypeList {
            get {
                return this.videoMediaTypeListField;
            }
            set {
                this.videoMediaTypeListField = value;
            }
        }
        
        public AccessDeviceEndpointRead14 externalVideoSource {
            get {
                return this.externalVideoSourceField;
            }
            set {
                this.externalVideoSourceField = value;
            }
        }
    }
}
