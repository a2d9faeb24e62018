using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterHolidayServiceModifyRequest17sp1 : OCIRequest
    {
        #region Fields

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
        private CallCenterAnnouncementFileListModify audioFileListField;
        private ExtendedFileResourceSelection videoMessageSelectionField;
        private bool videoMessageSelectionFieldSpecified;
        private CallCenterAnnouncementURLListModify videoUrlListField;
        private CallCenterAnnouncementFileListModify videoFileListField;
        #endregion

        #region Properties

        [XmlElement(DataType = "token")]
        public string serviceUserId
        {
            get { return serviceUserIdField; }
            set { serviceUserIdField = value; }
        }

        public CallCenterScheduledServiceAction action
        {
            get { return actionField; }
            set { actionField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionSpecified
        {
            get { return actionFieldSpecified; }
            set { actionFieldSpecified = value; }
        }
        [XmlElementAttribute(IsNullable = true)]
        public HolidaySchedule holidaySchedule
        {
            get { return holidayScheduleField; }
            set { holidayScheduleField = value; }
        }

        [XmlElement(DataType = "token", IsNullable = true)]
        public string transferPhoneNumber
        {
            get { return transferPhoneNumberField; }
            set { transferPhoneNumberField = value; }
        }

        public bool playAnnouncementBeforeAction
        {
            get { return playAnnouncementBeforeActionField; }
            set { playAnnouncementBeforeActionField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeActionSpecified
        {
            get { return playAnnouncementBeforeActionFieldSpecified; }
            set { playAnnouncementBeforeActionFieldSpecified = value; }
        }

        public ExtendedFileResourceSelection audioMessageSelection
        {
            get { return audioMessageSelectionField; }
            set { audioMessageSelectionField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified
        {
            get { return audioMessageSelectionFieldSpecified; }
            set { audioMessageSelectionFieldSpecified = value; }
        }

        public CallCenterAnnouncementURLListModify audioUrlList
        {
            get { return audioUrlListField; }
            set { audioUrlListField = value; }
        }

        public CallCenterAnnouncementFileListModify audioFileList
        {
            get { return audioFileListField; }
            set { audioFileListField = value; }
        }

        public ExtendedFileResourceSelection videoMessageSelection
        {
            get { return videoMessageSelectionField; }
            set { videoMessageSelectionField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified
        {
            get { return videoMessageSelectionFieldSpecified; }
            set { videoMessageSelectionFieldSpecified = value; }
        }

        public CallCenterAnnouncementURLListModify videoUrlList
        {
            get { return videoUrlListField; }
            set { videoUrlListField = value; }
        }

        public CallCenterAnnouncementFileListModify videoFileList
        {
            get { return videoFileListField; }
            set { videoFileListField = value; }
        }
        #endregion
    }
}
