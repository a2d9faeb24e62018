namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserPreferredCarrierUserGetResponse : OCIDataResponse {
        
        private UserPreferredCarrierName intraLataCarrierField;
        
        private UserPreferredCarrierName interLataCarrierField;
        
        private UserPreferredCarrierName internationalCarrierField;
        
        /// <remarks/>
        public UserPreferredCarrierName intraLataCarrier {
            get {
                return this.intraLataCarrierField;
            }
            set {
                this.intraLataCarrierField = value;
            }
        }
        
        /// <remarks/>
        public UserPreferredCarrierName interLataCarrier {
            get {
                return this.interLataCarrierField;
            }
            set {
                this.interLataCarrierField = value;
            }
        }
        
        /// <remarks/>
        public UserPreferredCarrierName internationalCarrier {
            get {
                return this.internationalCarrierField;
            }
            set {
                this.internationalCarrierField = value;
            }
        }
    }
}
