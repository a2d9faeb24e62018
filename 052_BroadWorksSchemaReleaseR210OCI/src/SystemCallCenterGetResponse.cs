namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallCenterGetResponse : OCIDataResponse
    {
        private string defaultFromAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string defaultFromAddress
        {
            get
            {
                return this.defaultFromAddressField;
            }
            set
            {
                this.defaultFromAddressField = value;
            }
        }
    }
}
