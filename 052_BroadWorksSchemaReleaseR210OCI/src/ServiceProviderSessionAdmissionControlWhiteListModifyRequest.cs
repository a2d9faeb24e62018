using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderSessionAdmissionControlWhiteListModifyRequest : OCIRequest
    {

        private string serviceProviderIdField;

        private string[] addMatchDigitPatternField;

        private string[] deleteMatchDigitPatternField;

        private bool enableWhiteListField;

        private bool enableWhiteListFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
        [System.Xml.Serialization.XmlElementAttribute("addMatchDigitPattern", DataType = "token")]
        public string[] addMatchDigitPattern
        {
            get
            {
                return this.addMatchDigitPatternField;
            }
            set
            {
                this.addMatchDigitPatternField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deleteMatchDigitPattern", DataType = "token")]
        public string[] deleteMatchDigitPattern
        {
            get
            {
                return this.deleteMatchDigitPatternField;
            }
            set
            {
                this.deleteMatchDigitPatternField = value;
            }
        }

        /// <remarks/>
        public bool enableWhiteList
        {
            get
            {
                return this.enableWhiteListField;
            }
            set
            {
                this.enableWhiteListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWhiteListSpecified
        {
            get
            {
                return this.enableWhiteListFieldSpecified;
            }
            set
            {
                this.enableWhiteListFieldSpecified = value;
            }
        }
    }
}
