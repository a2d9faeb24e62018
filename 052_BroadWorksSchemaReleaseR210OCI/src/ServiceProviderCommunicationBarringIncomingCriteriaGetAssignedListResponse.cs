namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderCommunicationBarringIncomingCriteriaGetAssignedListResponse : OCIDataResponse {
            
            private OCITable criteriaTableField;
            
            public OCITable criteriaTable {
                get {
                    return this.criteriaTableField;
                }
                set {
                    this.criteriaTableField = value;
                }
            }
        }
}
