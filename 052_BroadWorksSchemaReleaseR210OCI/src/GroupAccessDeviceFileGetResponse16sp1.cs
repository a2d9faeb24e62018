namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to GroupAccessDeviceFileGetRequest16sp1.
    ///The response contains the enhanced configuration file from the specified source: stored cache on BLF, Device Access Server URL, or Repository URL.
    ///Note that the fileSource element indicates where to obtain enhanced configuration file.
    ///When set to CONFIG_FILE the device configuration file stored on the CDS / BLF server is returned in the configurationFileName element. The access device must be enabled for enhanced configuration otherwise the configurationFileName element is empty.
    ///When set to CONFIG_SERVER the URL to the Device Access Server is constructed from the accessUrl, Service Provider, Group Id, and Device Name, and returned in the same element configurationFileName element.
    ///When set to REPOSITORY the URL to the Repository is constructed from the repositoryUrl, Device Type, and Version, and returned in the repositoryUrl element. The template files for the access device is also returned in the templateUrl element.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceFileGetResponse16sp1 : OCIDataResponse {
        
        private AccessDeviceEnhancedConfigurationMode fileSourceField;
        
        private string configurationFileNameField;
        
        private string accessUrlField;
        
        private string repositoryUrlField;
        
        private string templateUrlField;

        public AccessDeviceEnhancedConfigurationMode fileSource {
            get {
                return this.fileSourceField;
            }
            set {
                this.fileSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string configurationFileName {
            get {
                return this.configurationFileNameField;
            }
            set {
                this.configurationFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessUrl {
            get {
                return this.accessUrlField;
            }
            set {
                this.accessUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repositoryUrl {
            get {
                return this.repositoryUrlField;
            }
            set {
                this.repositoryUrlField = value;
            }
        }
        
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
