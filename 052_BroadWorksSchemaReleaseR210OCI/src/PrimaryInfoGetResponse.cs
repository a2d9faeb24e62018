using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PrimaryInfoGetResponse : OCIDataResponse {
        
        private bool isPrimaryField;
        
        private string hostnameForPrimaryField;
        
        private string[] addressForPrimaryField;
        
        private string[] privateAddressForPrimaryField;
        
        /// <remarks/>
        public bool isPrimary {
            get {
                return this.isPrimaryField;
            }
            set {
                this.isPrimaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hostnameForPrimary {
            get {
                return this.hostnameForPrimaryField;
            }
            set {
                this.hostnameForPrimaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addressForPrimary", DataType="token")]
        public string[] addressForPrimary {
            get {
                return this.addressForPrimaryField;
            }
            set {
                this.addressForPrimaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("privateAddressForPrimary", DataType="token")]
        public string[] privateAddressForPrimary {
            get {
                return this.privateAddressForPrimaryField;
            }
            set {
                this.privateAddressForPrimaryField = value;
            }
        }
    }
}
