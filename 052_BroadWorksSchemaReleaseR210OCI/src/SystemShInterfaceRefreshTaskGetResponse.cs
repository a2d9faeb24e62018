namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemShInterfaceRefreshTaskGetResponse : OCIDataResponse {
        
        private bool isRunningField;
        
        private int numberPublicIdentityRefreshesStartedField;
        
        private bool numberPublicIdentityRefreshesStartedFieldSpecified;
        
        private int numberPublicIdentitiesField;
        
        private bool numberPublicIdentitiesFieldSpecified;
        
        /// <remarks/>
        public bool isRunning {
            get {
                return this.isRunningField;
            }
            set {
                this.isRunningField = value;
            }
        }
        
        /// <remarks/>
        public int numberPublicIdentityRefreshesStarted {
            get {
                return this.numberPublicIdentityRefreshesStartedField;
            }
            set {
                this.numberPublicIdentityRefreshesStartedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberPublicIdentityRefreshesStartedSpecified {
            get {
                return this.numberPublicIdentityRefreshesStartedFieldSpecified;
            }
            set {
                this.numberPublicIdentityRefreshesStartedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int numberPublicIdentities {
            get {
                return this.numberPublicIdentitiesField;
            }
            set {
                this.numberPublicIdentitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberPublicIdentitiesSpecified {
            get {
                return this.numberPublicIdentitiesFieldSpecified;
            }
            set {
                this.numberPublicIdentitiesFieldSpecified = value;
            }
        }
    }
}
