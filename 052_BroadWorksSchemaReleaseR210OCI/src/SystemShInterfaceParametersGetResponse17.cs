namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemShInterfaceParametersGetResponse17 : OCIDataResponse {
        
        private string hssRealmField;
        
        private int publicIdentityRefreshDelaySecondsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hssRealm {
            get {
                return this.hssRealmField;
            }
            set {
                this.hssRealmField = value;
            }
        }
        
        /// <remarks/>
        public int publicIdentityRefreshDelaySeconds {
            get {
                return this.publicIdentityRefreshDelaySecondsField;
            }
            set {
                this.publicIdentityRefreshDelaySecondsField = value;
            }
        }
    }
}
