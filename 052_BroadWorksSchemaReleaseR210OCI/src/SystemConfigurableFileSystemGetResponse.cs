namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemConfigurableFileSystemGetResponse : OCIDataResponse {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("protocolFile", typeof(SystemConfigurableFileSystemGetResponseProtocolFile))]
        [System.Xml.Serialization.XmlElementAttribute("protocolWebDAV", typeof(SystemConfigurableFileSystemGetResponseProtocolWebDAV))]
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
