namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemOfficeZoneGetResponse : OCIDataResponse
    {
        private string descriptionField;

        private string[] zoneNameField;

        private string primaryZoneNameField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute("zoneName", DataType = "token")]
        public string[] zoneName
        {
            get
            {
                return this.zoneNameField;
            }
            set
            {
                this.zoneNameField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token")]
        public string primaryZoneName
        {
            get
            {
                return this.primaryZoneNameField;
            }
            set
            {
                this.primaryZoneNameField = value;
            }
        }
    }
}
