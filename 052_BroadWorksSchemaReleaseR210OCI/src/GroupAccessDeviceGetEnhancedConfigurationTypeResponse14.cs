namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to GroupAccessDeviceGetEnhancedConfigurationTypeRequest14.
    ///Contains the enhanced configuration parameters on the device type.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceGetEnhancedConfigurationTypeResponse14 : OCIDataResponse {
        
        private bool supportsEnhancedConfigurationField;
        
        private bool supportsResetField;
        
        private AccessDeviceEnhancedConfigurationType14 configurationTypeField;
        
        private bool configurationTypeFieldSpecified;
        
        private string configurationFileNameField;

        public bool supportsEnhancedConfiguration {
            get {
                return this.supportsEnhancedConfigurationField;
            }
            set {
                this.supportsEnhancedConfigurationField = value;
            }
        }
        
        public bool supportsReset {
            get {
                return this.supportsResetField;
            }
            set {
                this.supportsResetField = value;
            }
        }
        
        public AccessDeviceEnhancedConfigurationType14 configurationType {
            get {
                return this.configurationTypeField;
            }
            set {
                this.configurationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configurationTypeSpecified {
            get {
                return this.configurationTypeFieldSpecified;
            }
            set {
                this.configurationTypeFieldSpecified = value;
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
    }
}
