namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterOverflowModifyRequest : OCIRequest {
        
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
        
        private ExtendedMediaFileResource audioFileField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private bool videoMessageSelectionFieldSpecified;
        
        private ExtendedMediaFileResource videoFileField;
        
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
        public ExtendedMediaFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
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
        public ExtendedMediaFileResource videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
    }
}
