namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOCIReportingAddMessageNameListRequest : OCIRequest {
        
        private string netAddressField;
        
        private string[] messageNameStartsWithField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("messageNameStartsWith", DataType="token")]
        public string[] messageNameStartsWith {
            get {
                return this.messageNameStartsWithField;
            }
            set {
                this.messageNameStartsWithField = value;
            }
        }
    }
}
