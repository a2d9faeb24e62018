#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemRoutingGetRouteListResponse : OCIDataResponse {
        
        private string[] routeNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("routeName", DataType="token")]
        public string[] routeName {
            get {
                return this.routeNameField;
            }
            set {
                this.routeNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
