namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAccessDeviceModifyUserRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string deviceNameField;
        
        private string linePortField;
        
        private string privateIdentityField;
        
        private bool isPrimaryLinePortField;
        private bool isPrimaryLinePortFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string linePort {
            get {
                return this.linePortField;
            }
            set {
                this.linePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string privateIdentity {
            get {
                return this.privateIdentityField;
            }
            set {
                this.privateIdentityField = value;
            }
        }

        /// <remarks/>
        public bool isPrimaryLinePort {
            get {
                return this.isPrimaryLinePortField;
            }
            set {
                this.isPrimaryLinePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrimaryLinePortSpecified {
            get {
                return this.isPrimaryLinePortFieldSpecified;
            }
            set {
                this.isPrimaryLinePortFieldSpecified = value;
            }
        }
    }
}
