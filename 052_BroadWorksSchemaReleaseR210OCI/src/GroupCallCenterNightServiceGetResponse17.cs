using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    /// Response to GroupCallCenterNightServiceGetRequest17.
    /// Contains the Call Center night service information.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterNightServiceGetResponse17 : OCIDataResponse
    {
        
        private CallCenterScheduledServiceAction actionField;
        
        private string businessHoursField;
        
        private bool forceNightServiceField;
        
        private bool allowManualOverrideViaFACField;
        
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

        private CallCenterManualNightServiceAnnouncementMode manualAnnouncementModeField;

        private ExtendedFileResourceSelection manualAudioMessageSelectionField;
        
        private CallCenterAnnouncementURLList manualAudioUrlListField;
        
        private CallCenterAnnouncementDescriptionList manualAudioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList manualAudioMediaTypeListField;
        
        private ExtendedFileResourceSelection manualVideoMessageSelectionField;
        
        private CallCenterAnnouncementURLList manualVideoUrlListField;
        
        private CallCenterAnnouncementDescriptionList manualVideoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList manualVideoMediaTypeListField;
        
        public CallCenterScheduledServiceAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        public bool forceNightService {
            get {
                return this.forceNightServiceField;
            }
            set {
                this.forceNightServiceField = value;
            }
        }
        
        public bool allowManualOverrideViaFAC {
            get {
                return this.allowManualOverrideViaFACField;
            }
            set {
                this.allowManualOverrideViaFACField = value;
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
        
        public CallCenterManualNightServiceAnnouncementMode manualAnnouncementMode {
            get {
                return this.manualAnnouncementModeField;
            }
            set {
                this.manualAnnouncementModeField = value;
            }
        }
        
        public ExtendedFileResourceSelection manualAudioMessageSelection {
            get {
                return this.manualAudioMessageSelectionField;
            }
            set {
                this.manualAudioMessageSelectionField = value;
            }
        }
        
        public CallCenterAnnouncementURLList manualAudioUrlList {
            get {
                return this.manualAudioUrlListField;
            }
            set {
                this.manualAudioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList manualAudioFileList {
            get {
                return this.manualAudioFileListField;
            }
            set {
                this.manualAudioFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList manualAudioMediaTypeList {
            get {
                return this.manualAudioMediaTypeListField;
            }
            set {
                this.manualAudioMediaTypeListField = value;
            }
        }
        
        public ExtendedFileResourceSelection manualVideoMessageSelection {
            get {
                return this.manualVideoMessageSelectionField;
            }
            set {
                this.manualVideoMessageSelectionField = value;
            }
        }
        
        public CallCenterAnnouncementURLList manualVideoUrlList {
            get {
                return this.manualVideoUrlListField;
            }
            set {
                this.manualVideoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList manualVideoFileList {
            get {
                return this.manualVideoFileListField;
            }
            set {
                this.manualVideoFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList manualVideoMediaTypeList {
            get {
                return this.manualVideoMediaTypeListField;
            }
            set {
                this.manualVideoMediaTypeListField = value;
            }
        }
    }
}
