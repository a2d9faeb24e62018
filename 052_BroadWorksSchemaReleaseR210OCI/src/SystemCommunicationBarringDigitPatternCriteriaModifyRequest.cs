namespace BroadWorksSchema.Release.R21_0.OCI
{

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringDigitPatternCriteriaModifyRequest : OCIRequest
    {

        private string nameField;

        private string newNameField;

        private string descriptionField;

        private string[] addMatchDigitPatternField;

        private string[] deleteMatchDigitPatternField;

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
        public string newName
        {
            get
            {
                return this.newNameField;
            }
            set
            {
                this.newNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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
    }
}
