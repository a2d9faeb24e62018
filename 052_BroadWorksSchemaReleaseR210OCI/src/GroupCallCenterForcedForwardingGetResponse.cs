namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to the GroupCallCenterForcedForwardingGetRequest.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterForcedForwardingGetResponse : OCIDataResponse
    {
        
        private bool isActiveField;
        
        private string forwardToPhoneNumberField;
        
        private bool allowEnableViaFACField;
        
        private bool playAnnouncementBeforeForwardingField;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private string audioFileUrlField;
        
        private string audioFileDescriptionField;
        
        private MediaFileType audioMediaTypeField;
        
        private bool audioMediaTypeFieldSpecified;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private string videoFileUrlField;
        
        private string videoFileDescriptionField;
        
        private MediaFileType videoMediaTypeField;
        
        private bool videoMediaTypeFieldSpecified;
        
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber
        {
            get
            {
                return this.forwardToPhoneNumberField;
            }
            set
            {
                this.forwardToPhoneNumberField = value;
            }
        }
        
        public bool allowEnableViaFAC
        {
            get
            {
                return this.allowEnableViaFACField;
            }
            set
            {
                this.allowEnableViaFACField = value;
            }
        }
        
        public bool playAnnouncementBeforeForwarding
        {
            get
            {
                return this.playAnnouncementBeforeForwardingField;
            }
            set
            {
                this.playAnnouncementBeforeForwardingField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileUrl
        {
            get
            {
                return this.audioFileUrlField;
            }
            set
            {
                this.audioFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription
        {
            get
            {
                return this.audioFileDescriptionField;
            }
            set
            {
                this.audioFileDescriptionField = value;
            }
        }
        
        public MediaFileType audioMediaType
        {
            get
            {
                return this.audioMediaTypeField;
            }
            set
            {
                this.audioMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMediaTypeSpecified
        {
            get
            {
                return this.audioMediaTypeFieldSpecified;
            }
            set
            {
                this.audioMediaTypeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileUrl
        {
            get
            {
                return this.videoFileUrlField;
            }
            set
            {
                this.videoFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription
        {
            get
            {
                return this.videoFileDescriptionField;
            }
            set
            {
                this.videoFileDescriptionField = value;
            }
        }
        
        public MediaFileType videoMediaType
        {
            get
            {
                return this.videoMediaTypeField;
            }
            set
            {
                this.videoMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMediaTypeSpecified
        {
            get
            {
                return this.videoMediaTypeFieldSpecified;
            }
            set
            {
                this.videoMediaTypeFieldSpecified = value;
            }
        }
    }
}
