namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemFileRepositoryDeviceGetResponse : OCIDataResponse {
        
        private string rootDirectoryField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string rootDirectory {
            get {
                return this.rootDirectoryField;
            }
            set {
                this.rootDirectoryField = value;
            }
        }
        
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocolFTP", typeof(FileRepositoryProtocolFTP))]
        [System.Xml.Serialization.XmlElementAttribute("protocolWebDAV", typeof(FileRepositoryProtocolWebDAV))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
