namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response for the get group call center holiday service.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterHolidayServiceGetResponse : OCIDataResponse
    {
        
        private CallCenterScheduledServiceAction actionField;
        
        private string holidayScheduleField;
        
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
        public string holidaySchedule
        {
            get
            {
                return this.holidayScheduleField;
            }
            set
            {
                this.holidayScheduleField = value;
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
    }
}
