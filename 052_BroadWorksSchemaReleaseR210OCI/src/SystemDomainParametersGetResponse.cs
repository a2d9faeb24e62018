namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDomainParametersGetResponse : OCIDataResponse
    {

        private bool useAliasForDomainField;

        private string defaultDomainField;

        /// <remarks/>
        public bool useAliasForDomain
        {
            get
            {
                return this.useAliasForDomainField;
            }
            set
            {
                this.useAliasForDomainField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDomain
        {
            get
            {
                return this.defaultDomainField;
            }
            set
            {
                this.defaultDomainField = value;
            }
        }
    }
}
