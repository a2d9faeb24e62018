namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to GroupCallCenterComfortMessageBypassGetRequest17. Contains the Call Center Comfort Message Bypass settings.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterComfortMessageBypassGetResponse17 : OCIDataResponse {

        private bool isActiveField;

        private int callWaitingAgeThresholdSecondsField;

        private bool playAnnouncementAfterRingingField;

        private int ringTimeBeforePlayingAnnouncementSecondsField;

        private ExtendedFileResourceSelection audioMessageSelectionField;

        private CallCenterAnnouncementURLList audioUrlListField;

        private CallCenterAnnouncementDescriptionList audioFileListField;

        private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;

        private ExtendedFileResourceSelection videoMessageSelectionField;

        private CallCenterAnnouncementURLList videoUrlListField;

        private CallCenterAnnouncementDescriptionList videoFileListField;

        private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;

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
        public int callWaitingAgeThresholdSeconds {
            get {
                return this.callWaitingAgeThresholdSecondsField;
            }
            set {
                this.callWaitingAgeThresholdSecondsField = value;
            }
        }

        /// <remarks/>
        public bool playAnnouncementAfterRinging {
            get {
                return this.playAnnouncementAfterRingingField;
            }
            set {
                this.playAnnouncementAfterRingingField = value;
            }
        }

        /// <remarks/>
        public int ringTimeBeforePlayingAnnouncementSeconds {
            get {
                return this.ringTimeBeforePlayingAnnouncementSecondsField;
            }
            set {
                this.ringTimeBeforePlayingAnnouncementSecondsField = value;
            }
        }

        /// <remarks/>
        public ExtendedFileResourceSelection audioMessageSelection {
            get {
                return this.audioMessageSelectionField;
            }
            set {
                this.audioMessageSelectionField = value;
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
        public ExtendedFileResourceSelection videoMessageSelection {
            get {
                return this.videoMessageSelectionField;
            }
            set {
                this.videoMessageSelectionField = value;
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
    }
}
