namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPAuthenticationEndpointLockoutGetResponse : OCIDataResponse {
        
        private OCITable lockoutTableField;
        
        /// <remarks/>
        public OCITable lockoutTable {
            get {
                return this.lockoutTableField;
            }
            set {
                this.lockoutTableField = value;
            }
        }
    }
}
