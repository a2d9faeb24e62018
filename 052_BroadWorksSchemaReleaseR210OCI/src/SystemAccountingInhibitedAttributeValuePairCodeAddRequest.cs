namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAccountingInhibitedAttributeValuePairCodeAddRequest : OCIRequest {
        
        private int attributeValuePairCodeField;
        
        private int vendorIdField;
        
        /// <remarks/>
        public int attributeValuePairCode {
            get {
                return this.attributeValuePairCodeField;
            }
            set {
                this.attributeValuePairCodeField = value;
            }
        }
        
        /// <remarks/>
        public int vendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }
    }
}
