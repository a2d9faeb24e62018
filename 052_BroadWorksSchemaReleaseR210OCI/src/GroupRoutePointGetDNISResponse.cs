namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    # pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetDNISResponse : OCIDataResponse
    {

        private string dnisPhoneNumberField;

        private string extensionField;

        private bool useCustomCLIDSettingsField;

        private string callingLineIdPhoneNumberField;

        private string callingLineIdLastNameField;

        private string callingLineIdFirstNameField;

        private bool useCustomDnisAnnouncementSettingsField;

        private bool allowOutgoingACDCallField;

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

    # pragma warning restore 1591
}
