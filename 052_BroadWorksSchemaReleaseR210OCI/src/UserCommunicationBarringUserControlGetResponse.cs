namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCommunicationBarringUserControlGetResponse : OCIDataResponse {
        
        private bool lockoutStatusField;
        
        private OCITable profileTableField;
        
        /// <remarks/>
        public bool lockoutStatus {
            get {
                return this.lockoutStatusField;
            }
            set {
                this.lockoutStatusField = value;
            }
        }
        
        /// <remarks/>
        public OCITable profileTable {
            get {
                return this.profileTableField;
            }
            set {
                this.profileTableField = value;
            }
        }
    }
}
