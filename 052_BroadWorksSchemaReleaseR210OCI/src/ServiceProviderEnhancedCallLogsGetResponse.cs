namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderEnhancedCallLogsGetResponse : OCIDataResponse {
        
        private int maxLoggedCallsField;
        
        private int callExpirationDaysField;
        
        /// <remarks/>
        public int maxLoggedCalls {
            get {
                return this.maxLoggedCallsField;
            }
            set {
                this.maxLoggedCallsField = value;
            }
        }
        
        /// <remarks/>
        public int callExpirationDays {
            get {
                return this.callExpirationDaysField;
            }
            set {
                this.callExpirationDaysField = value;
            }
        }
    }
}
