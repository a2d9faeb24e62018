namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOCIReportingModifyACLEntryRequest : OCIRequest {
        
        private string netAddressField;
        
        private string descriptionField;
        
        private bool restrictMessagesField;
        
        private bool restrictMessagesFieldSpecified;
        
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
        
        public bool restrictMessages {
            get {
                return this.restrictMessagesField;
            }
            set {
                this.restrictMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMessagesSpecified {
            get {
                return this.restrictMessagesFieldSpecified;
            }
            set {
                this.restrictMessagesFieldSpecified = value;
            }
        }
    }
}
