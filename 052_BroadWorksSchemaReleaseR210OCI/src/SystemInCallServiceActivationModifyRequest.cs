namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemInCallServiceActivationModifyRequest : OCIRequest
    {
        
        private string defaultActivationDigitsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultActivationDigits
        {
            get
            {
                return this.defaultActivationDigitsField;
            }
            set
            {
                this.defaultActivationDigitsField = value;
            }
        }
    }
}
