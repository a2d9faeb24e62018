namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupIntegratedIMPGetResponse : OCIDataResponse {
        
        private bool useServiceProviderSettingField;
        
        private string serviceDomainField;
        
        /// <remarks/>
        public bool useServiceProviderSetting {
            get {
                return this.useServiceProviderSettingField;
            }
            set {
                this.useServiceProviderSettingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceDomain {
            get {
                return this.serviceDomainField;
            }
            set {
                this.serviceDomainField = value;
            }
        }
    }
}
