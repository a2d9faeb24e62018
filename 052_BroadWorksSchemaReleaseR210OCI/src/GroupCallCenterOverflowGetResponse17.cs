namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterOverflowGetResponse17 : OCIDataResponse {
        
        private CallCenterOverflowProcessingAction actionField;
        
        private string transferPhoneNumberField;
        
        private bool overflowAfterTimeoutField;
        
        private int timeoutSecondsField;
        
        private bool playAnnouncementBeforeOverflowProcessingField;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private CallCenterAnnouncementURLList audioUrlListField;
        
        private CallCenterAnnouncementDescriptionList audioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private bool videoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLList videoUrlListField;
        
        private CallCenterAnnouncementDescriptionList videoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;
        
        /// <remarks/>
        public CallCenterOverflowProcessingAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool overflowAfterTimeout {
            get {
                return this.overflowAfterTimeoutField;
            }
            set {
                this.overflowAfterTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int timeoutSeconds {
            get {
                return this.timeoutSecondsField;
            }
            set {
                this.timeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool playAnnouncementBeforeOverflowProcessing {
            get {
                return this.playAnnouncementBeforeOverflowProcessingField;
            }
            set {
                this.playAnnouncementBeforeOverflowProcessingField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified {
            get {
                return this.videoMessageSelectionFieldSpecified;
            }
            set {
                this.videoMessageSelectionFieldSpecified = value;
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
