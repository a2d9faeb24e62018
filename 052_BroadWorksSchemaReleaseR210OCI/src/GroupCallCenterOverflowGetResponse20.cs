namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterOverflowGetResponse20 : OCIDataResponse
    {
        private CallCenterOverflowProcessingAction actionField;
        private string transferPhoneNumberField;
        private bool overflowAfterTimeoutField;
        private int timeoutSecondsField;
        private bool playAnnouncementBeforeOverflowProcessingField;
        private ExtendedFileResourceSelection audioMessageSelectionField;
        private CallCenterAnnouncementURLList audioUrlListField;
        private CallCenterAnnouncementFileListRead20 audioFileListField;
        private ExtendedFileResourceSelection videoMessageSelectionField;

        private bool videoMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList videoUrlListField;
        private CallCenterAnnouncementFileListRead20 videoFileListField;

        public CallCenterOverflowProcessingAction action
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

        public bool overflowAfterTimeout
        {
            get
            {
                return this.overflowAfterTimeoutField;
            }
            set
            {
                this.overflowAfterTimeoutField = value;
            }
        }

        public int timeoutSeconds
        {
            get
            {
                return this.timeoutSecondsField;
            }
            set
            {
                this.timeoutSecondsField = value;
            }
        }

        public bool playAnnouncementBeforeOverflowProcessing
        {
            get
            {
                return this.playAnnouncementBeforeOverflowProcessingField;
            }
            set
            {
                this.playAnnouncementBeforeOverflowProcessingField = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified
        {
            get
            {
                return this.videoMessageSelectionFieldSpecified;
            }
            set
            {
                this.videoMessageSelectionFieldSpecified = value;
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
    }
}
