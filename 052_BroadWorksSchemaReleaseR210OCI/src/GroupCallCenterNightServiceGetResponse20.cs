namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterNightServiceGetResponse20 : OCIDataResponse
    {
        private CallCenterScheduledServiceAction actionField;
        private TimeSchedule businessHoursField;
        private bool forceNightServiceField;
        private bool allowManualOverrideViaFACField;
        private string transferPhoneNumberField;
        private bool playAnnouncementBeforeActionField;
        private ExtendedFileResourceSelection audioMessageSelectionField;
        private CallCenterAnnouncementURLList audioUrlListField;
        private CallCenterAnnouncementFileListRead20 audioFileListField;
        private ExtendedFileResourceSelection videoMessageSelectionField;
        private CallCenterAnnouncementURLList videoUrlListField;
        private CallCenterAnnouncementFileListRead20 videoFileListField;
        private CallCenterManualNightServiceAnnouncementMode manualAnnouncementModeField;
        private ExtendedFileResourceSelection manualAudioMessageSelectionField;
        private CallCenterAnnouncementURLList manualAudioUrlListField;
        private CallCenterAnnouncementFileListRead20 manualAudioFileListField;
        private ExtendedFileResourceSelection manualVideoMessageSelectionField;
        private CallCenterAnnouncementURLList manualVideoUrlListField;
        private CallCenterAnnouncementFileListRead20 manualVideoFileListField;

        public CallCenterScheduledServiceAction action
        {
            get
            {
                return this.actionField;
            }
            set
            {
                this.actionField = value;
            }
        }

        public TimeSchedule businessHours
        {
            get
            {
                return this.businessHoursField;
            }
            set
            {
                this.businessHoursField = value;
            }
        }

        public bool forceNightService
        {
            get
            {
                return this.forceNightServiceField;
            }
            set
            {
                this.forceNightServiceField = value;
            }
        }

        public bool allowManualOverrideViaFAC
        {
            get
            {
                return this.allowManualOverrideViaFACField;
            }
            set
            {
                this.allowManualOverrideViaFACField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string transferPhoneNumber
        {
            get
            {
                return this.transferPhoneNumberField;
            }
            set
            {
                this.transferPhoneNumberField = value;
            }
        }

        public bool playAnnouncementBeforeAction
        {
            get
            {
                return this.playAnnouncementBeforeActionField;
            }
            set
            {
                this.playAnnouncementBeforeActionField = value;
            }
        }

        public ExtendedFileResourceSelection audioMessageSelection
        {
            get
            {
                return this.audioMessageSelectionField;
            }
            set
            {
                this.audioMessageSelectionField = value;
            }
        }

        public CallCenterAnnouncementURLList audioUrlList
        {
            get
            {
                return this.audioUrlListField;
            }
            set
            {
                this.audioUrlListField = value;
            }
        }

        public CallCenterAnnouncementFileListRead20 audioFileList
        {
            get
            {
                return this.audioFileListField;
            }
            set
            {
                this.audioFileListField = value;
            }
        }

        public ExtendedFileResourceSelection videoMessageSelection
        {
            get
            {
                return this.videoMessageSelectionField;
            }
            set
            {
                this.videoMessageSelectionField = value;
            }
        }

        public CallCenterAnnouncementURLList videoUrlList
        {
            get
            {
                return this.videoUrlListField;
            }
            set
            {
                this.videoUrlListField = value;
            }
        }

        public CallCenterAnnouncementFileListRead20 videoFileList
        {
            get
            {
                return this.videoFileListField;
            }
            set
            {
                this.videoFileListField = value;
            }
        }

        public CallCenterManualNightServiceAnnouncementMode manualAnnouncementMode
        {
            get
            {
                return this.manualAnnouncementModeField;
            }
            set
            {
                this.manualAnnouncementModeField = value;
            }
        }

        public ExtendedFileResourceSelection manualAudioMessageSelection
        {
            get
            {
                return this.manualAudioMessageSelectionField;
            }
            set
            {
                this.manualAudioMessageSelectionField = value;
            }
        }

        public CallCenterAnnouncementURLList manualAudioUrlList
        {
            get
            {
                return this.manualAudioUrlListField;
            }
            set
            {
                this.manualAudioUrlListField = value;
            }
        }

        public CallCenterAnnouncementFileListRead20 manualAudioFileList
        {
            get
            {
                return this.manualAudioFileListField;
            }
            set
            {
                this.manualAudioFileListField = value;
            }
        }

        public ExtendedFileResourceSelection manualVideoMessageSelection
        {
            get
            {
                return this.manualVideoMessageSelectionField;
            }
            set
            {
                this.manualVideoMessageSelectionField = value;
            }
        }

        public CallCenterAnnouncementURLList manualVideoUrlList
        {
            get
            {
                return this.manualVideoUrlListField;
            }
            set
            {
                this.manualVideoUrlListField = value;
            }
        }

        public CallCenterAnnouncementFileListRead20 manualVideoFileList
        {
            get
            {
                return this.manualVideoFileListField;
            }
            set
            {
                this.manualVideoFileListField = value;
            }
        }
    }
}
