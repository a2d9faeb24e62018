using System;
using System.Xml.Serialization;
using BroadWorksSchema.Release.R21_0.OCI;
namespace BroadWorksSchema.Release.R21_0.OCI
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointNightServiceGetResponse : OCIDataResponse
    {
        
        private CallCenterScheduledServiceAction actionField;
        
        private string businessHoursField;
        
        private bool forceNightServiceField;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private CallCenterAnnouncementURLList audioUrlListField;
        
        private CallCenterAnnouncementDescriptionList audioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private CallCenterAnnouncementURLList videoUrlListField;
        
        private CallCenterAnnouncementDescriptionList videoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;
        
        private CallCenterManualNightServiceAnnouncementMode manualAnnouncementModeField;
        
        private ExtendedFileResourceSelection manualAudioMessageSelectionField;
        
        private CallCenterAnnouncementURLList manualAudioUrlListField;
        
        private CallCenterAnnouncementDescriptionList manualAudioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList manualAudioMediaTypeListField;
        
        private ExtendedFileResourceSelection manualVideoMessageSelectionField;
        
        private CallCenterAnnouncementURLList manualVideoUrlListField;
        
        private CallCenterAnnouncementDescriptionList manualVideoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList manualVideoMediaTypeListField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList audioFileList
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
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList audioMediaTypeList
        {
            get
            {
                return this.audioMediaTypeListField;
            }
            set
            {
                this.audioMediaTypeListField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList videoFileList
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
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList videoMediaTypeList
        {
            get
            {
                return this.videoMediaTypeListField;
            }
            set
            {
                this.videoMediaTypeListField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public CallCenterAnnouncementURLList manualAudioUrlList
        {
            get
            {
                return this.manualAudioUrlListField;
            }
            set
            {
                this.manualAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList manualAudioFileList
        {
            get
            {
                return this.manualAudioFileListField;
            }
            set
            {
                this.manualAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList manualAudioMediaTypeList
        {
            get
            {
                return this.manualAudioMediaTypeListField;
            }
            set
            {
                this.manualAudioMediaTypeListField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public CallCenterAnnouncementURLList manualVideoUrlList
        {
            get
            {
                return this.manualVideoUrlListField;
            }
            set
            {
                this.manualVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList manualVideoFileList
        {
            get
            {
                return this.manualVideoFileListField;
            }
            set
            {
                this.manualVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList manualVideoMediaTypeList
        {
            get
            {
                return this.manualVideoMediaTypeListField;
            }
            set
            {
                this.manualVideoMediaTypeListField = value;
            }
        }
    }
}
