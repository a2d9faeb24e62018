namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemConfigurableFileSystemModifyRequest : OCIRequest {
        
        private string mediaDirectoryField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mediaDirectory {
            get {
                return this.mediaDirectoryField;
            }
            set {
                this.mediaDirectoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocolFile", typeof(SystemConfigurableFileSystemModifyRequestProtocolFile))]
        [System.Xml.Serialization.XmlElementAttribute("protocolWebDAV", typeof(SystemConfigurableFileSystemModifyRequestProtocolWebDAV))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemConfigurableFileSystemModifyRequestProtocolFile {
        
        private bool replicatedField;
        
        private bool replicatedFieldSpecified;
        
        public bool replicated {
            get {
                return this.replicatedField;
            }
            set {
                this.replicatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool replicatedSpecified {
            get {
                return this.replicatedFieldSpecified;
            }
            set {
                this.replicatedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemConfigurableFileSystemModifyRequestProtocolWebDAV {
        
        private bool secureField;
        
        private bool secureFieldSpecified;
        
        private string userNameField;
        
        private string passwordField;
        
        private string fileServerFQDNField;
        
        public bool secure {
            get {
                return this.secureField;
            }
            set {
                this.secureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secureSpecified {
            get {
                return this.secureFieldSpecified;
            }
            set {
                this.secureFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileServerFQDN {
            get {
                return this.fileServerFQDNField;
            }
            set {
                this.fileServerFQDNField = value;
            }
        }
    }
}
