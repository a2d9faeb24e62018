namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCLIDDeliveryPrefixDeleteListRequest : OCIRequest {
        
        private CLIDDeliveryPrefix[] prefixField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prefix")]
        public CLIDDeliveryPrefix[] prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
    }
}
