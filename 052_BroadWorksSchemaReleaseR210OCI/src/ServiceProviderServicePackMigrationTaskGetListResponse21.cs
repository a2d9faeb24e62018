namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderServicePackMigrationTaskGetListResponse21 : OCIDataResponse {
            
            private OCITable taskTableField;
            
            public OCITable taskTable {
                get {
                    return this.taskTableField;
                }
                set {
                    this.taskTableField = value;
                }
            }
        }
}
