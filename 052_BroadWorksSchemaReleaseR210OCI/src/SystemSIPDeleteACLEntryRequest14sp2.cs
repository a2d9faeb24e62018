namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeleteACLEntryRequest14sp2 : OCIRequest
    {
        private string netAddressField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress
        {
            get
            {
                return this.netAddressField;
            }
            set
            {
                this.netAddressField = value;
            }
        }
    }
}
