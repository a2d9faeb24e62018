namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to GroupAutoAttendantSubmenuGetRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantSubmenuGetResponse : OCIDataResponse
    {
        private AnnouncementSelection announcementSelectionField;
        private string audioFileDescriptionField;
        private MediaFileType audioMediaTypeField;
        private bool audioMediaTypeFieldSpecified;
        private string videoFileDescriptionField;
        private MediaFileType videoMediaTypeField;
        private bool videoMediaTypeFieldSpecified;
        private bool enableLevelExtensionDialingField;
        private AutoAttendantKeyReadConfiguration19[] keyConfigurationField;
        public AnnouncementSelection announcementSelection
        {
            get
            {
                return announcementSelectionField;
            }
            set
            {
                announcementSelectionField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string audioFileDescription
        {
            get
            {
                return audioFileDescriptionField;
            }
            set
            {
                audioFileDescriptionField = value;
            }
        }
        public MediaFileType audioMediaType
        {
            get
            {
                return audioMediaTypeField;
            }
            set
            {
                audioMediaTypeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMediaTypeSpecified
        {
            get
            {
                return audioMediaTypeFieldSpecified;
            }
            set
            {
                audioMediaTypeFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string videoFileDescription
        {
            get
            {
                return videoFileDescriptionField;
            }
            set
            {
                videoFileDescriptionField = value;
            }
        }
        public MediaFileType videoMediaType
        {
            get
            {
                return videoMediaTypeField;
            }
            set
            {
                videoMediaTypeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMediaTypeSpecified
        {
            get
            {
                return videoMediaTypeFieldSpecified;
            }
            set
            {
                videoMediaTypeFieldSpecified = value;
            }
        }
        public bool enableLevelExtensionDialing
        {
            get
            {
                return enableLevelExtensionDialingField;
            }
            set
            {
                enableLevelExtensionDialingField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("keyConfiguration")]
        public AutoAttendantKeyReadConfiguration19[] keyConfiguration
        {
            get
            {
                return keyConfigurationField;
            }
            set
            {
                keyConfigurationField = value;
            }
        }
    }
}
