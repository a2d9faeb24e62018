namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSecurityClassificationGetClassificationResponse : OCIDataResponse
    {

        private string audioAnnouncementFileDescriptionField;

        private MediaFileType audioAnnouncementFileTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string audioAnnouncementFileDescription
        {
            get
            {
                return this.audioAnnouncementFileDescriptionField;
            }
            set
            {
                this.audioAnnouncementFileDescriptionField = value;
            }
        }

        /// <remarks/>
        public MediaFileType audioAnnouncementFileType
        {
            get
            {
                return this.audioAnnouncementFileTypeField;
            }
            set
            {
                this.audioAnnouncementFileTypeField = value;
            }
        }
    }
}
