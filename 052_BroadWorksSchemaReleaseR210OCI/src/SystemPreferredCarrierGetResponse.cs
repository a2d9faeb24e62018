namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemPreferredCarrierGetResponse : OCIDataResponse {
        
        private string cicField;
        
        private string countryCodeField;
        
        private bool isIntraLataField;
        
        private bool isInterLataField;
        
        private bool isInternationalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cic {
            get {
                return this.cicField;
            }
            set {
                this.cicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool isIntraLata {
            get {
                return this.isIntraLataField;
            }
            set {
                this.isIntraLataField = value;
            }
        }
        
        /// <remarks/>
        public bool isInterLata {
            get {
                return this.isInterLataField;
            }
            set {
                this.isInterLataField = value;
            }
        }
        
        /// <remarks/>
        public bool isInternational {
            get {
                return this.isInternationalField;
            }
            set {
                this.isInternationalField = value;
            }
        }
    }
}
