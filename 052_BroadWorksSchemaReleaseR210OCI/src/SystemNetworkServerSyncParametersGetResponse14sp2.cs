namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemNetworkServerSyncParametersGetResponse14sp2 : OCIDataResponse {
        
        private bool enableSyncField;
        
        private bool syncLinePortsField;
        
        public bool enableSync {
            get {
                return this.enableSyncField;
            }
            set {
                this.enableSyncField = value;
            }
        }
        
        public bool syncLinePorts {
            get {
                return this.syncLinePortsField;
            }
            set {
                this.syncLinePortsField = value;
            }
        }
    }
}
