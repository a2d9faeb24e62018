namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOutgoingCallingPlanGetResponse17sp3 : OCIDataResponse {
        
        private bool directTransferScreeningField;
        
        private bool enableEnhancedTollCallTypingField;
        
        /// <remarks/>
        public bool directTransferScreening {
            get {
                return this.directTransferScreeningField;
            }
            set {
                this.directTransferScreeningField = value;
            }
        }
        
        /// <remarks/>
        public bool enableEnhancedTollCallTyping {
            get {
                return this.enableEnhancedTollCallTypingField;
            }
            set {
                this.enableEnhancedTollCallTypingField = value;
            }
        }
    }
}
