using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCLIDDeliveryPrefixGetListResponse : OCIDataResponse {
        private CLIDDeliveryPrefix[] prefixField;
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
