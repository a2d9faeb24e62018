namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBusyLampFieldGetResponse : OCIDataResponse {
        
        private bool displayLocalUserIdentityLastNameFirstField;
        
        /// <remarks/>
        public bool displayLocalUserIdentityLastNameFirst {
            get {
                return this.displayLocalUserIdentityLastNameFirstField;
            }
            set {
                this.displayLocalUserIdentityLastNameFirstField = value;
            }
        }
    }
}
