#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterOverflowModifyRequest20 : BroadWorksSchema.Release.R21_0.OCI.OCIRequest {
        
        private string serviceUserIdField;

        private CallCenterOverflowProcessingAction actionField;

        private bool actionFieldSpecified;

        private string transferPhoneNumberField;

        private bool overflowAfterTimeoutField;

        private bool overflowAfterTimeoutFieldSpecified;

        private int timeoutSecondsField;

        private bool timeoutSecondsFieldSpecified;

        private bool playAnnouncementBeforeOverflowProcessingField;

        private bool playAnnouncementBeforeOverflowProcessingFieldSpecified;

        private ExtendedFileResourceSelection audioMessageSelectionField;

        private bool audioMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLListModify audioUrlListField;

        private CallCenterAnnouncementFileListModify20 audioFileListField;

        private ExtendedFileResourceSelection videoMessageSelectionField;

        private bool videoMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLListModify videoUrlListField;

        private CallCenterAnnouncementFileListModify20 videoFileListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionSpecified {
            get {
                return this.actionFieldSpecified;
            }
            set {
                this.actionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overflowAfterTimeoutSpecified {
            get {
                return this.overflowAfterTimeoutFieldSpecified;
            }
            set {
                this.overflowAfterTimeoutFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSecondsSpecified {
            get {
                return this.timeoutSecondsFieldSpecified;
            }
            set {
                this.timeoutSecondsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeOverflowProcessingSpecified {
            get {
                return this.playAnnouncementBeforeOverflowProcessingFieldSpecified;
            }
            set {
                this.playAnnouncementBeforeOverflowProcessingFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified {
            get {
                return this.audioMessageSelectionFieldSpecified;
            }
            set {
                this.audioMessageSelectionFieldSpecified = value;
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
        public CallCenterAnnouncementFileListModify20 audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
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
        public CallCenterAnnouncementURLListModify videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify20 videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
    }
}

#pragma warning restore 1591
