namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FileRepositoryProtocolFTP16 {
        
        private bool ftpPassiveField;
        
        private string netAddressField;
        
        private bool ftpRemoteVerificationField;
        
        public bool ftpPassive {
            get {
                return this.ftpPassiveField;
            }
            set {
                this.ftpPassiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        public bool ftpRemoteVerification {
            get {
                return this.ftpRemoteVerificationField;
            }
            set {
                this.ftpRemoteVerificationField = value;
            }
        }
    }
}
