namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMaintenancePartitionGetResponse : OCIDataResponse {
        
        private string maintenancePartitionNameField;
        
        private string schemaVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string maintenancePartitionName {
            get {
                return this.maintenancePartitionNameField;
            }
            set {
                this.maintenancePartitionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
    }
}
