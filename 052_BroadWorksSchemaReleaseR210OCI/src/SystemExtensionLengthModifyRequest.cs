namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemExtensionLengthModifyRequest : OCIRequest {
        
        private int minExtensionLengthField;
        
        private bool minExtensionLengthFieldSpecified;
        
        private int maxExtensionLengthField;
        
        private bool maxExtensionLengthFieldSpecified;
        
        /// <remarks/>
        public int minExtensionLength {
            get {
                return this.minExtensionLengthField;
            }
            set {
                this.minExtensionLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minExtensionLengthSpecified {
            get {
                return this.minExtensionLengthFieldSpecified;
            }
            set {
                this.minExtensionLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxExtensionLength {
            get {
                return this.maxExtensionLengthField;
            }
            set {
                this.maxExtensionLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxExtensionLengthSpecified {
            get {
                return this.maxExtensionLengthFieldSpecified;
            }
            set {
                this.maxExtensionLengthFieldSpecified = value;
            }
        }
    }
}
