namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemPortalAPIModifyACLEntryRequest : OCIRequest {
        
        private string netAddressField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
