using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterForcedForwardingModifyRequest17 : OCIRequest
    {
        private string serviceUserIdField;
        private bool isActiveField;
        private bool isActiveFieldSpecified;
        private string forwardToPhoneNumberField;
        private bool allowEnableViaFACField;
        private bool allowEnableViaFACFieldSpecified;

        private bool playAnnouncementBeforeForwardingField;
        private bool playAnnouncementBeforeForwardingFieldSpecified;
        private ExtendedFileResourceSelection audioMessageSelectionField;
        private bool audioMessageSelectionFieldSpecified;
        private CallCenterAnnouncementURLListModify audioUrlListField;
        private CallCenterAnnouncementFileListModify audioFileListField;
        private ExtendedFileResourceSelection videoMessageSelectionField;
        private bool videoMessageSelectionFieldSpecified;
        private CallCenterAnnouncementURLListModify videoUrlListField;
        private CallCenterAnnouncementFileListModify videoFileListField;

        [XmlElement(DataType = "token")]
        public string serviceUserId
        {
            get { return serviceUserIdField; }
            set { serviceUserIdField = value; }
        }

        public bool isActive
        {
            get { return isActiveField; }
            set { isActiveField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get { return isActiveFieldSpecified; }
            set { isActiveFieldSpecified = value; }
        }

        [XmlElement(DataType = "token", IsNullable = true)]
        public string forwardToPhoneNumber
        {
            get { return forwardToPhoneNumberField; }
            set { forwardToPhoneNumberField = value; }
        }

        public bool allowEnableViaFAC
        {
            get { return allowEnableViaFACField; }
            set { allowEnableViaFACField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEnableViaFACSpecified
        {
            get { return allowEnableViaFACFieldSpecified; }
            set { allowEnableViaFACFieldSpecified = value; }
        }

        public bool playAnnouncementBeforeForwarding
        {
            get { return playAnnouncementBeforeForwardingField; }
            set { playAnnouncementBeforeForwardingField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeForwardingSpecified
        {
            get { return playAnnouncementBeforeForwardingFieldSpecified; }
            set { playAnnouncementBeforeForwardingFieldSpecified = value; }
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
    }
}
