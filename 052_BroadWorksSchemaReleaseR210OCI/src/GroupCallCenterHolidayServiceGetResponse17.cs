using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <summary>
    /// Response to GroupCallCenterHolidayServiceGetRequest17.
    /// Contains the Call Center holiday service information.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterHolidayServiceGetResponse17 : OCIDataResponse
    {
        
        private CallCenterScheduledServiceAction actionField;
        
        private string holidayScheduleField;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private CallCenterAnnouncementURLList audioUrlListField;
        
        private CallCenterAnnouncementDescriptionList audioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private CallCenterAnnouncementURLList videoUrlListField;
        
        private CallCenterAnnouncementDescriptionList videoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;
        
        public CallCenterScheduledServiceAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        public ExtendedFileResourceSelection audioMessageSelection {
            get {
                return this.audioMessageSelectionField;
            }
            set {
                this.audioMessageSelectionField = value;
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
        
        public ExtendedFileResourceSelection videoMessageSelection {
            get {
                return this.videoMessageSelectionField;
            }
            set {
                this.videoMessageSelectionField = value;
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
    }
}
