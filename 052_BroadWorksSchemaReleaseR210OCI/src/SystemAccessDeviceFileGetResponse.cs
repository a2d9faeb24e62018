namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAccessDeviceFileGetResponse : OCIDataResponse {
        
        private AccessDeviceEnhancedConfigurationMode fileSourceField;
        
        private string configurationFileNameField;
        
        /// <remarks/>
        public AccessDeviceEnhancedConfigurationMode fileSource {
            get {
                return this.fileSourceField;
            }
            set {
                this.fileSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string configurationFileName {
            get {
                return this.configurationFileNameField;
            }
            set {
                this.configurationFileNameField = value;
            }
        }
    }
}
