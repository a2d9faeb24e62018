namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCountryCodeGetListResponse : OCIDataResponse {
        
        private string defaultCountryCodeField;
        
        private OCITable countryCodeTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string defaultCountryCode {
            get {
                return this.defaultCountryCodeField;
            }
            set {
                this.defaultCountryCodeField = value;
            }
        }

        public OCITable countryCodeTable {
            get {
                return this.countryCodeTableField;
            }
            set {
                this.countryCodeTableField = value;
            }
        }
    }
}
