using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAccessDeviceFileModifyRequest14sp8 : OCIRequest
    {

        private string deviceNameField;

        private string fileFormatField;

        private AccessDeviceEnhancedConfigurationMode fileSourceField;

        private bool fileSourceFieldSpecified;

        private FileResource uploadFileField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string deviceName
        {
            get
            {
                return this.deviceNameField;
            }
            set
            {
                this.deviceNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string fileFormat
        {
            get
            {
                return this.fileFormatField;
            }
            set
            {
                this.fileFormatField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEnhancedConfigurationMode fileSource
        {
            get
            {
                return this.fileSourceField;
            }
            set
            {
                this.fileSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSourceSpecified
        {
            get
            {
                return this.fileSourceFieldSpecified;
            }
            set
            {
                this.fileSourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public FileResource uploadFile
        {
            get
            {
                return this.uploadFileField;
            }
            set
            {
                this.uploadFileField = value;
            }
        }
    }
}
