namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderSessionAdmissionControlWhiteListGetResponse : OCIDataResponse {
        private string[] matchDigitPatternField;
        private bool enableWhiteListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchDigitPattern", DataType="token")]
        public string[] matchDigitPattern {
            get {
                return this.matchDigitPatternField;
            }
            set {
                this.matchDigitPatternField = value;
            }
        }
        
        /// <remarks/>
        public bool enableWhiteList {
            get {
                return this.enableWhiteListField;
            }
            set {
                this.enableWhiteListField = value;
            }
        }
    }
}
