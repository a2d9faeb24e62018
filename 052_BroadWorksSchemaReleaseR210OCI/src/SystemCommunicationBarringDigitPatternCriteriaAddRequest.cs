namespace BroadWorksSchema.Release.R21_0.OCI
{

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringDigitPatternCriteriaAddRequest : OCIRequest
    {

        private string nameField;

        private string descriptionField;

        private string[] matchDigitPatternField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
        [System.Xml.Serialization.XmlElementAttribute("matchDigitPattern", DataType = "token")]
        public string[] matchDigitPattern
        {
            get
            {
                return this.matchDigitPatternField;
            }
            set
            {
                this.matchDigitPatternField = value;
            }
        }
    }
}
