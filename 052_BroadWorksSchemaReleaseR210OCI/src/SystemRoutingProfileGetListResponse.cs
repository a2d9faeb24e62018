#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemRoutingProfileGetListResponse : OCIDataResponse {
        
        private string[] routingProfileField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("routingProfile", DataType="token")]
        public string[] routingProfile {
            get {
                return this.routingProfileField;
            }
            set {
                this.routingProfileField = value;
            }
        }
    }
}

#pragma warning restore 1591
