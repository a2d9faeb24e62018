namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderBroadWorksMobilityMobileSubscriberDirectoryNumberGetAvailableListResponse : OCIDataResponse
    {
        
        private string[] availableMobileSubscriberDirectoryNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("availableMobileSubscriberDirectoryNumber", DataType = "token")]
        public string[] availableMobileSubscriberDirectoryNumber
        {
            get
            {
                return this.availableMobileSubscriberDirectoryNumberField;
            }
            set
            {
                this.availableMobileSubscriberDirectoryNumberField = value;
            }
        }
    }
}
