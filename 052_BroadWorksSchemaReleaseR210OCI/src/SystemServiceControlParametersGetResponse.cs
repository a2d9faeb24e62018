namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemServiceControlParametersGetResponse : OCIDataResponse {
        
        private int serverPortField;
        
        private int maxClientConnectionsField;
        
        /// <remarks/>
        public int serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        /// <remarks/>
        public int maxClientConnections {
            get {
                return this.maxClientConnectionsField;
            }
            set {
                this.maxClientConnectionsField = value;
            }
        }
    }
}
