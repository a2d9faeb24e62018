namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterStrandedCallUnavailableGetResponse20 : OCIDataResponse
    {
        private bool conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCodeField;
        private int numberOfAgentsWithSpecifiedUnavailableCodeField;

        private bool numberOfAgentsWithSpecifiedUnavailableCodeFieldSpecified;

        private string agentsUnavailableCodeField;
        private CallCenterStrandedCallUnavailableProcessingAction actionField;
        private string transferPhoneNumberField;
        private ExtendedFileResourceSelection audioMessageSelectionField;

        private bool audioMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList audioUrlListField;
        private CallCenterAnnouncementFileListRead20 audioFileListField;
        private ExtendedFileResourceSelection videoMessageSelectionField;

        private bool videoMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList videoUrlListField;
        private CallCenterAnnouncementFileListRead20 videoFileListField;

        public bool conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCode
        {
            get
            {
                return this.conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCodeField;
            }
            set
            {
                this.conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCodeField = value;
            }
        }

        public int numberOfAgentsWithSpecifiedUnavailableCode
        {
            get
            {
                return this.numberOfAgentsWithSpecifiedUnavailableCodeField;
            }
            set
            {
                this.numberOfAgentsWithSpecifiedUnavailableCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfAgentsWithSpecifiedUnavailableCodeSpecified
        {
            get
            {
                return this.numberOfAgentsWithSpecifiedUnavailableCodeFieldSpecified;
            }
            set
            {
                this.numberOfAgentsWithSpecifiedUnavailableCodeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string agentsUnavailableCode
        {
            get
            {
                return this.agentsUnavailableCodeField;
            }
            set
            {
                this.agentsUnavailableCodeField = value;
            }
        }

        public CallCenterStrandedCallUnavailableProcessingAction action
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified
        {
            get
            {
                return this.audioMessageSelectionFieldSpecified;
            }
            set
            {
                this.audioMessageSelectionFieldSpecified = value;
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
