namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOCIReportingDeleteMessageNameListRequest : OCIRequest {
        
        private string netAddressField;
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deleteAllMessageNames", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("messageNameStartsWith", typeof(string), DataType="token")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
