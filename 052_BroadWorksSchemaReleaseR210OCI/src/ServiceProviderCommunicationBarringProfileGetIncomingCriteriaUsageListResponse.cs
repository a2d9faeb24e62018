namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderCommunicationBarringProfileGetIncomingCriteriaUsageListResponse : OCIDataResponse {
            
            private OCITable profileTableField;
            
            public OCITable profileTable {
                get {
                    return this.profileTableField;
                }
                set {
                    this.profileTableField = value;
                }
            }
        }
}
