namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupPreferredCarrierGroupGetResponse : OCIDataResponse {
        
        private GroupPreferredCarrierName intraLataCarrierField;
        
        private GroupPreferredCarrierName interLataCarrierField;
        
        private GroupPreferredCarrierName internationalCarrierField;
        
        /// <remarks/>
        public GroupPreferredCarrierName intraLataCarrier {
            get {
                return this.intraLataCarrierField;
            }
            set {
                this.intraLataCarrierField = value;
            }
        }
        
        /// <remarks/>
        public GroupPreferredCarrierName interLataCarrier {
            get {
                return this.interLataCarrierField;
            }
            set {
                this.interLataCarrierField = value;
            }
        }
        
        /// <remarks/>
        public GroupPreferredCarrierName internationalCarrier {
            get {
                return this.internationalCarrierField;
            }
            set {
                this.internationalCarrierField = value;
            }
        }
    }
}
