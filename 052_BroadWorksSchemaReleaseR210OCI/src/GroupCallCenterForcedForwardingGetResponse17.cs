namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterForcedForwardingGetResponse17 : OCIDataResponse
    {
        private bool isActiveField;

        private string forwardToPhoneNumberField;

        private bool allowEnableViaFACField;

        private bool playAnnouncementBeforeForwardingField;

        private ExtendedFileResourceSelection audioMessageSelectionField;

        private CallCenterAnnouncementURLList audioUrlListField;

        private CallCenterAnnouncementDescriptionList audioFileListField;

        private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;

        private ExtendedFileResourceSelection videoMessageSelectionField;

        private CallCenterAnnouncementURLList videoUrlListField;

        private CallCenterAnnouncementDescriptionList videoFileListField;

        private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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

        /// <remarks/>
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

        /// <remarks/>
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
    }
}
