namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterHolidayServiceModifyRequest20 : OCIRequest {
        
        private string serviceUserIdField;
        
        private CallCenterScheduledServiceAction actionField;
        
        private bool actionFieldSpecified;
        
        private HolidaySchedule holidayScheduleField;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
        private bool playAnnouncementBeforeActionFieldSpecified;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private bool audioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify audioUrlListField;
        
        private CallCenterAnnouncementFileListModify20 audioFileListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private bool videoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify videoUrlListField;
        
        private CallCenterAnnouncementFileListModify20 videoFileListField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public CallCenterScheduledServiceAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionSpecified {
            get {
                return this.actionFieldSpecified;
            }
            set {
                this.actionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }
        
        public bool playAnnouncementBeforeAction {
            get {
                return this.playAnnouncementBeforeActionField;
            }
            set {
                this.playAnnouncementBeforeActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeActionSpecified {
            get {
                return this.playAnnouncementBeforeActionFieldSpecified;
            }
            set {
                this.playAnnouncementBeforeActionFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection audioMessageSelection {
            get {
                return this.audioMessageSelectionField;
            }
            set {
                this.audioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified {
            get {
                return this.audioMessageSelectionFieldSpecified;
            }
            set {
                this.audioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify20 audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection videoMessageSelection {
            get {
                return this.videoMessageSelectionField;
            }
            set {
                this.videoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified {
            get {
                return this.videoMessageSelectionFieldSpecified;
            }
            set {
                this.videoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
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
