namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response for the get group call center night service.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterNightServiceGetResponse : OCIDataResponse
    {
        
        private CallCenterScheduledServiceAction actionField;
        
        private string businessHoursField;
        
        private bool forceNightServiceField;
        
        private bool allowManualOverrideViaFACField;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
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
        
        private CallCenterManualNightServiceAnnouncementMode manualAnnouncementModeField;
        
        private ExtendedFileResourceSelection manualAudioMessageSelectionField;
        
        private string manualAudioFileUrlField;
        
        private string manualAudioFileDescriptionField;
        
        private MediaFileType manualAudioMediaTypeField;
        
        private bool manualAudioMediaTypeFieldSpecified;
        
        private ExtendedFileResourceSelection manualVideoMessageSelectionField;
        
        private string manualVideoFileUrlField;
        
        private string manualVideoFileDescriptionField;
        
        private MediaFileType manualVideoMediaTypeField;
        
        private bool manualVideoMediaTypeFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string businessHours
        {
            get
            {
                return this.businessHoursField;
            }
            set
            {
                this.businessHoursField = value;
            }
        }
        
        public bool forceNightService
        {
            get
            {
                return this.forceNightServiceField;
            }
            set
            {
                this.forceNightServiceField = value;
            }
        }
        
        public bool allowManualOverrideViaFAC
        {
            get
            {
                return this.allowManualOverrideViaFACField;
            }
            set
            {
                this.allowManualOverrideViaFACField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        public CallCenterManualNightServiceAnnouncementMode manualAnnouncementMode
        {
            get
            {
                return this.manualAnnouncementModeField;
            }
            set
            {
                this.manualAnnouncementModeField = value;
            }
        }
        
        public ExtendedFileResourceSelection manualAudioMessageSelection
        {
            get
            {
                return this.manualAudioMessageSelectionField;
            }
            set
            {
                this.manualAudioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string manualAudioFileUrl
        {
            get
            {
                return this.manualAudioFileUrlField;
            }
            set
            {
                this.manualAudioFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string manualAudioFileDescription
        {
            get
            {
                return this.manualAudioFileDescriptionField;
            }
            set
            {
                this.manualAudioFileDescriptionField = value;
            }
        }
        
        public MediaFileType manualAudioMediaType
        {
            get
            {
                return this.manualAudioMediaTypeField;
            }
            set
            {
                this.manualAudioMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualAudioMediaTypeSpecified
        {
            get
            {
                return this.manualAudioMediaTypeFieldSpecified;
            }
            set
            {
                this.manualAudioMediaTypeFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection manualVideoMessageSelection
        {
            get
            {
                return this.manualVideoMessageSelectionField;
            }
            set
            {
                this.manualVideoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string manualVideoFileUrl
        {
            get
            {
                return this.manualVideoFileUrlField;
            }
            set
            {
                this.manualVideoFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string manualVideoFileDescription
        {
            get
            {
                return this.manualVideoFileDescriptionField;
            }
            set
            {
                this.manualVideoFileDescriptionField = value;
            }
        }
        
        public MediaFileType manualVideoMediaType
        {
            get
            {
                return this.manualVideoMediaTypeField;
            }
            set
            {
                this.manualVideoMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualVideoMediaTypeSpecified
        {
            get
            {
                return this.manualVideoMediaTypeFieldSpecified;
            }
            set
            {
                this.manualVideoMediaTypeFieldSpecified = value;
            }
        }
    }
}
