namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterAddDNISRequest : OCIRequest
    {

        private DNISKey dnisKeyField;

        private string dnisPhoneNumberField;

        private string extensionField;

        private bool useCustomCLIDSettingsField;

        private string callingLineIdPhoneNumberField;

        private string callingLineIdLastNameField;

        private string callingLineIdFirstNameField;

        private bool useCustomDnisAnnouncementSettingsField;

        private DNISPriority priorityField;

        private bool allowOutgoingACDCallField;

        /// <remarks/>
        public DNISKey dnisKey
        {
            get
            {
                return this.dnisKeyField;
            }
            set
            {
                this.dnisKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string dnisPhoneNumber
        {
            get
            {
                return this.dnisPhoneNumberField;
            }
            set
            {
                this.dnisPhoneNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }

        /// <remarks/>
        public bool useCustomCLIDSettings
        {
            get
            {
                return this.useCustomCLIDSettingsField;
            }
            set
            {
                this.useCustomCLIDSettingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdPhoneNumber
        {
            get
            {
                return this.callingLineIdPhoneNumberField;
            }
            set
            {
                this.callingLineIdPhoneNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdLastName
        {
            get
            {
                return this.callingLineIdLastNameField;
            }
            set
            {
                this.callingLineIdLastNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdFirstName
        {
            get
            {
                return this.callingLineIdFirstNameField;
            }
            set
            {
                this.callingLineIdFirstNameField = value;
            }
        }

        /// <remarks/>
        public bool useCustomDnisAnnouncementSettings
        {
            get
            {
                return this.useCustomDnisAnnouncementSettingsField;
            }
            set
            {
                this.useCustomDnisAnnouncementSettingsField = value;
            }
        }

        /// <remarks/>
        public DNISPriority priority
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }

        /// <remarks/>
        public bool allowOutgoingACDCall
        {
            get
            {
                return this.allowOutgoingACDCallField;
            }
            set
            {
                this.allowOutgoingACDCallField = value;
            }
        }
    }
}
