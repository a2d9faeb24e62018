namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public class ApacheConnector {
        
        private System.Nullable<int> portField;
        
        private Protocol protocolField;
        
        private System.Nullable<int> connectionTimeoutField;
        
        private System.Nullable<int> redirectPortField;
        
        private System.Nullable<bool> sslEnabledField;
        
        private string schemeField;
        
        private System.Nullable<bool> secureField;
        
        private string sslProtocolField;
        
        private string keystoreFileField;
        
        private string keystorePassField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        public Protocol Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ConnectionTimeout {
            get {
                return this.connectionTimeoutField;
            }
            set {
                this.connectionTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RedirectPort {
            get {
                return this.redirectPortField;
            }
            set {
                this.redirectPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SslEnabled {
            get {
                return this.sslEnabledField;
            }
            set {
                this.sslEnabledField = value;
            }
        }
        
        public string Scheme {
            get {
                return this.schemeField;
            }
            set {
                this.schemeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Secure {
            get {
                return this.secureField;
            }
            set {
                this.secureField = value;
            }
        }
        
        public string SslProtocol {
            get {
                return this.sslProtocolField;
            }
            set {
                this.sslProtocolField = value;
            }
        }
        
        public string KeystoreFile {
            get {
                return this.keystoreFileField;
            }
            set {
                this.keystoreFileField = value;
            }
        }
        
        public string KeystorePass {
            get {
                return this.keystorePassField;
            }
            set {
                this.keystorePassField = value;
            }
        }
    }
}
