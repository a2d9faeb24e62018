using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify a Call Center DNIS in the Group &gt; Call Center &gt; Modify DNIS.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyDNISRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private DNISKey dnisKeyField;

        private string newDNISNameField;

        private string dnisPhoneNumberField;

        private string extensionField;

        private bool useCustomCLIDSettingsField;

        private bool useCustomCLIDSettingsFieldSpecified;
        
        private string callingLineIdPhoneNumberField;
        
        private string callingLineIdLastNameField;

        private string callingLineIdFirstNameField;
        
        private bool useCustomDnisAnnouncementSettingsField;

        private bool useCustomDnisAnnouncementSettingsFieldSpecified;

        private bool allowOutgoingACDCallField;

        private bool allowOutgoingACDCallFieldSpecified;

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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newDNISName
        {
            get
            {
                return this.newDNISNameField;
            }
            set
            {
                this.newDNISNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomCLIDSettingsSpecified
        {
            get
            {
                return this.useCustomCLIDSettingsFieldSpecified;
            }
            set
            {
                this.useCustomCLIDSettingsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomDnisAnnouncementSettingsSpecified
        {
            get
            {
                return this.useCustomDnisAnnouncementSettingsFieldSpecified;
            }
            set
            {
                this.useCustomDnisAnnouncementSettingsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowOutgoingACDCallSpecified
        {
            get
            {
                return this.allowOutgoingACDCallFieldSpecified;
            }
            set
            {
                this.allowOutgoingACDCallFieldSpecified = value;
            }
        }
    }
}
