namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderTrunkGroupGetResponse : OCIDataResponse {
        
        private UnboundedNonNegativeInt maxActiveCallsField;
        
        /// <remarks/>
        public UnboundedNonNegativeInt maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
    }
}
