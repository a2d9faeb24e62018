namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityServiceAccessCodeListUsageGetResponse : OCIDataResponse {
        
        private string[] mobileNetworkNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mobileNetworkName", DataType="token")]
        public string[] mobileNetworkName {
            get {
                return this.mobileNetworkNameField;
            }
            set {
                this.mobileNetworkNameField = value;
            }
        }
    }
}
