namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemNumberActivationModifyRequest : OCIRequest {
        
        private bool useNumberActivationField;
        
        private bool useNumberActivationFieldSpecified;
        
        /// <remarks/>
        public bool useNumberActivation {
            get {
                return this.useNumberActivationField;
            }
            set {
                this.useNumberActivationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useNumberActivationSpecified {
            get {
                return this.useNumberActivationFieldSpecified;
            }
            set {
                this.useNumberActivationFieldSpecified = value;
            }
        }
    }
}
