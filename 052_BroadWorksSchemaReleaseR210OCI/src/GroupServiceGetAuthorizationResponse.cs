namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupServiceGetAuthorizationResponse : OCIDataResponse {
        
        private bool authorizedField;
        
        private UnboundedNonNegativeInt authorizedQuantityField;
        
        private UnboundedNonNegativeInt usedQuantityField;
        
        private bool authorizableField;
        
        private bool authorizableFieldSpecified;
        
        public bool authorized {
            get {
                return this.authorizedField;
            }
            set {
                this.authorizedField = value;
            }
        }
        
        public UnboundedNonNegativeInt authorizedQuantity {
            get {
                return this.authorizedQuantityField;
            }
            set {
                this.authorizedQuantityField = value;
            }
        }
        
        public UnboundedNonNegativeInt usedQuantity {
            get {
                return this.usedQuantityField;
            }
            set {
                this.usedQuantityField = value;
            }
        }
        
        public bool authorizable {
            get {
                return this.authorizableField;
            }
            set {
                this.authorizableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizableSpecified {
            get {
                return this.authorizableFieldSpecified;
            }
            set {
                this.authorizableFieldSpecified = value;
            }
        }
    }
}
