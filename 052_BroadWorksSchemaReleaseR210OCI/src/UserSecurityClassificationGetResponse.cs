namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSecurityClassificationGetResponse : OCIDataResponse
    {

        private string securityClassificationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string securityClassification
        {
            get
            {
                return this.securityClassificationField;
            }
            set
            {
                this.securityClassificationField = value;
            }
        }
    }
}
