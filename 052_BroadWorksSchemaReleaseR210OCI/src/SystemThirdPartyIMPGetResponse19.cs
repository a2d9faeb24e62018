namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemThirdPartyIMPGetResponse19 : OCIDataResponse {
        
        private string serviceNetAddressField;
        
        private int servicePortField;
        
        private bool servicePortFieldSpecified;
        
        private string boshURLField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceNetAddress {
            get {
                return this.serviceNetAddressField;
            }
            set {
                this.serviceNetAddressField = value;
            }
        }
        
        public int servicePort {
            get {
                return this.servicePortField;
            }
            set {
                this.servicePortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicePortSpecified {
            get {
                return this.servicePortFieldSpecified;
            }
            set {
                this.servicePortFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string boshURL {
            get {
                return this.boshURLField;
            }
            set {
                this.boshURLField = value;
            }
        }
    }
}
