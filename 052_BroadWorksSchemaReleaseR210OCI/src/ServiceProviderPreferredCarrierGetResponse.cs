namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderPreferredCarrierGetResponse : OCIDataResponse {
        
        private string intraLataCarrierField;
        
        private string interLataCarrierField;
        
        private string internationalCarrierField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string intraLataCarrier {
            get {
                return this.intraLataCarrierField;
            }
            set {
                this.intraLataCarrierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string interLataCarrier {
            get {
                return this.interLataCarrierField;
            }
            set {
                this.interLataCarrierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string internationalCarrier {
            get {
                return this.internationalCarrierField;
            }
            set {
                this.internationalCarrierField = value;
            }
        }
    }
}
