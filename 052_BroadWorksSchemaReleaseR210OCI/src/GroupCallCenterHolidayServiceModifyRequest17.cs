namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterHolidayServiceModifyRequest17 : OCIRequest {
        
        private string serviceUserIdField;
        
        private CallCenterScheduledServiceAction actionField;
        
        private bool actionFieldSpecified;
        
        private string holidayScheduleField;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
        private bool playAnnouncementBeforeActionFieldSpecified;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private bool audioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify audioUrlListField;
        
        private CallCenterAnnouncementFileListModify audioFileListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private bool videoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify videoUrlListField;
        
        private CallCenterAnnouncementFileListModify videoFileListField;
        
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
        public CallCenterScheduledServiceAction action {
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
        public string holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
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
        public bool playAnnouncementBeforeAction {
            get {
                return this.playAnnouncementBeforeActionField;
            }
            set {
                this.playAnnouncementBeforeActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeActionSpecified {
            get {
                return this.playAnnouncementBeforeActionFieldSpecified;
            }
            set {
                this.playAnnouncementBeforeActionFieldSpecified = value;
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
        public CallCenterAnnouncementFileListModify audioFileList {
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
        public CallCenterAnnouncementFileListModify videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
    }
}
