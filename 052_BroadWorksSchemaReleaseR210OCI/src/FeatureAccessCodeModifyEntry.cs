namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FeatureAccessCodeModifyEntry {
        
        private string featureAccessCodeNameField;
        
        private string mainCodeField;
        
        private string alternateCodeField;
        
        private bool enableFACField;
        
        private bool enableFACFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string featureAccessCodeName {
            get {
                return this.featureAccessCodeNameField;
            }
            set {
                this.featureAccessCodeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mainCode {
            get {
                return this.mainCodeField;
            }
            set {
                this.mainCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string alternateCode {
            get {
                return this.alternateCodeField;
            }
            set {
                this.alternateCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool enableFAC {
            get {
                return this.enableFACField;
            }
            set {
                this.enableFACField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFACSpecified {
            get {
                return this.enableFACFieldSpecified;
            }
            set {
                this.enableFACFieldSpecified = value;
            }
        }
    }
}
