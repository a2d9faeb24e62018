namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderIMRNGetListResponse : OCIDataResponse {
            
            private string[] imrnField;
            
            [System.Xml.Serialization.XmlElementAttribute("imrn", DataType="token")]
            public string[] imrn {
                get {
                    return this.imrnField;
                }
                set {
                    this.imrnField = value;
                }
            }
        }
}
