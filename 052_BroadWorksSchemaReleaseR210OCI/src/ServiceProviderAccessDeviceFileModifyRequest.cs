namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAccessDeviceFileModifyRequest : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private string deviceNameField;
        
        private string fileTypeField;
        
        private AccessDeviceEnhancedConfigurationMode fileSourceField;
        
        private bool fileSourceFieldSpecified;
        
        private FileResource uploadFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileType
        {
            get
            {
                return this.fileTypeField;
            }
            set
            {
                this.fileTypeField = value;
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
