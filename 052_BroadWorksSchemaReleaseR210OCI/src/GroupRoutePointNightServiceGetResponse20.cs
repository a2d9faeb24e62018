namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupRoutePointNightServiceGetResponse20 : OCIDataResponse
    {

        private CallCenterScheduledServiceAction actionField;

        private TimeSchedule businessHoursField;

        private bool forceNightServiceField;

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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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
