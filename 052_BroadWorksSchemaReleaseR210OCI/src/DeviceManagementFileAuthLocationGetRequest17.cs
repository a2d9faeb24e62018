namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceManagementFileAuthLocationGetRequest17 : OCIRequest {
        
        private DeviceAccessProtocol16 deviceAccessProtocolField;
        
        private string deviceAccessMethodField;
        
        private string deviceAccessURIField;
        
        private string accessDeviceUserNameField;
        
        private string accessDeviceUserPasswordField;
        
        private string signedPasswordField;
        
        private string macAddressField;
        
        private string realmNameField;
        
        private string digestHa1ComplementField;
        
        private string digestResponseField;
        
        /// <remarks/>
        public DeviceAccessProtocol16 deviceAccessProtocol {
            get {
                return this.deviceAccessProtocolField;
            }
            set {
                this.deviceAccessProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessMethod {
            get {
                return this.deviceAccessMethodField;
            }
            set {
                this.deviceAccessMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessURI {
            get {
                return this.deviceAccessURIField;
            }
            set {
                this.deviceAccessURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessDeviceUserName {
            get {
                return this.accessDeviceUserNameField;
            }
            set {
                this.accessDeviceUserNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessDeviceUserPassword {
            get {
                return this.accessDeviceUserPasswordField;
            }
            set {
                this.accessDeviceUserPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string signedPassword {
            get {
                return this.signedPasswordField;
            }
            set {
                this.signedPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string realmName {
            get {
                return this.realmNameField;
            }
            set {
                this.realmNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string digestHa1Complement {
            get {
                return this.digestHa1ComplementField;
            }
            set {
                this.digestHa1ComplementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string digestResponse {
            get {
                return this.digestResponseField;
            }
            set {
                this.digestResponseField = value;
            }
        }
    }
}
