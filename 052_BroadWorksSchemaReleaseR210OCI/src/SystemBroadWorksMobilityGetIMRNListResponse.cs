namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to SystemBroadWorksMobilityGetIMRNListRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityGetIMRNListResponse : OCIDataResponse
    {
        private string[] imrnNumberField;
        [System.Xml.Serialization.XmlElementAttribute("imrnNumber", DataType="token")]
        public string[] imrnNumber
        {
            get
            {
                return imrnNumberField;
            }
            set
            {
                imrnNumberField = value;
            }
        }
    }
}
