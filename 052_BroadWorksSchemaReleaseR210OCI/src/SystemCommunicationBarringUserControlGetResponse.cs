namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringUserControlGetResponse : OCIDataResponse {
        
        private bool enableLockoutField;
        
        private int maxNumberOfFailedAttemptsField;
        
        private int lockoutMinutesField;
        
        /// <remarks/>
        public bool enableLockout {
            get {
                return this.enableLockoutField;
            }
            set {
                this.enableLockoutField = value;
            }
        }
        
        /// <remarks/>
        public int maxNumberOfFailedAttempts {
            get {
                return this.maxNumberOfFailedAttemptsField;
            }
            set {
                this.maxNumberOfFailedAttemptsField = value;
            }
        }
        
        /// <remarks/>
        public int lockoutMinutes {
            get {
                return this.lockoutMinutesField;
            }
            set {
                this.lockoutMinutesField = value;
            }
        }
    }
}
