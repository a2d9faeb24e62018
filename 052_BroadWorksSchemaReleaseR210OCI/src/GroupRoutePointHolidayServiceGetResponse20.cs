namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupRoutePointHolidayServiceGetResponse20 : OCIDataResponse
    {

        private CallCenterScheduledServiceAction actionField;

        private HolidaySchedule holidayScheduleField;

        private string transferPhoneNumberField;

        private bool playAnnouncementBeforeActionField;

        private ExtendedFileResourceSelection audioMessageSelectionField;

        private CallCenterAnnouncementURLList audioUrlListField;

        private CallCenterAnnouncementFileListRead20 audioFileListField;

        private ExtendedFileResourceSelection videoMessageSelectionField;

        private CallCenterAnnouncementURLList videoUrlListField;

        private CallCenterAnnouncementFileListRead20 videoFileListField;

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
        public HolidaySchedule holidaySchedule
        {
            get
            {
                return this.holidayScheduleField;
            }
            set
            {
                this.holidayScheduleField = value;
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
    }
}
