namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCPEConfigModifyFileServerRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private string ftpHostNetAddressField;
        
        private string ftpUserIdField;
        
        private string ftpUserPasswordField;
        
        private string cpeFileDirectoryField;
        
        private bool passiveFTPField;
        
        private bool passiveFTPFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ftpHostNetAddress {
            get {
                return this.ftpHostNetAddressField;
            }
            set {
                this.ftpHostNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ftpUserId {
            get {
                return this.ftpUserIdField;
            }
            set {
                this.ftpUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ftpUserPassword {
            get {
                return this.ftpUserPasswordField;
            }
            set {
                this.ftpUserPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string cpeFileDirectory {
            get {
                return this.cpeFileDirectoryField;
            }
            set {
                this.cpeFileDirectoryField = value;
            }
        }
        
        /// <remarks/>
        public bool passiveFTP {
            get {
                return this.passiveFTPField;
            }
            set {
                this.passiveFTPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passiveFTPSpecified {
            get {
                return this.passiveFTPFieldSpecified;
            }
            set {
                this.passiveFTPFieldSpecified = value;
            }
        }
    }
}
