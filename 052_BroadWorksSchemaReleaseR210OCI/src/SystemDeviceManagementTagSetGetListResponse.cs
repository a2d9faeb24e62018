namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceManagementTagSetGetListResponse : OCIDataResponse
    {

        private string[] tagSetNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tagSetName", DataType="token")]
        public string[] tagSetName
        {
            get
            {
                return this.tagSetNameField;
            }
            set
            {
                this.tagSetNameField = value;
            }
        }
    }
}
