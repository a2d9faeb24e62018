using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAccessDeviceFileGetResponse16sp1 : OCIDataResponse {
        
        private AccessDeviceEnhancedConfigurationMode fileSourceField;
        
        private string configurationFileNameField;
        
        private string accessUrlField;
        
        private string repositoryUrlField;
        
        private string templateUrlField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessUrl {
            get {
                return this.accessUrlField;
            }
            set {
                this.accessUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repositoryUrl {
            get {
                return this.repositoryUrlField;
            }
            set {
                this.repositoryUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string templateUrl {
            get {
                return this.templateUrlField;
            }
            set {
                this.templateUrlField = value;
            }
        }
    }
}
