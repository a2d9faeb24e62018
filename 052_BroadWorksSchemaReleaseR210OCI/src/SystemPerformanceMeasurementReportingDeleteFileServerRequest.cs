namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPerformanceMeasurementReportingDeleteFileServerRequest : OCIRequest {
        
        private string ftpHostNetAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ftpHostNetAddress {
            get {
                return this.ftpHostNetAddressField;
            }
            set {
                this.ftpHostNetAddressField = value;
            }
        }
    }
}
