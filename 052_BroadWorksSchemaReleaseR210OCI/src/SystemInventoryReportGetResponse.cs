namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemInventoryReportGetResponse : OCIDataResponse {
        
        private string defaultFromAddressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultFromAddress {
            get {
                return this.defaultFromAddressField;
            }
            set {
                this.defaultFromAddressField = value;
            }
        }
    }
}
