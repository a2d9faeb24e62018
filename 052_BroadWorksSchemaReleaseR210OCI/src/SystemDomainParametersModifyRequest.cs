namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDomainParametersModifyRequest : OCIRequest {
        
        private bool useAliasForDomainField;
        
        private bool useAliasForDomainFieldSpecified;
        
        private string defaultDomainField;
        
        /// <remarks/>
        public bool useAliasForDomain {
            get {
                return this.useAliasForDomainField;
            }
            set {
                this.useAliasForDomainField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useAliasForDomainSpecified {
            get {
                return this.useAliasForDomainFieldSpecified;
            }
            set {
                this.useAliasForDomainFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDomain {
            get {
                return this.defaultDomainField;
            }
            set {
                this.defaultDomainField = value;
            }
        }
    }
}
