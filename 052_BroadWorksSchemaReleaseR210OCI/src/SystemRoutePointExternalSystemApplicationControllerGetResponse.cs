#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemRoutePointExternalSystemApplicationControllerGetResponse : OCIDataResponse {
        
        private string[] applicationControllerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("applicationController", DataType="token")]
        public string[] applicationController {
            get {
                return this.applicationControllerField;
            }
            set {
                this.applicationControllerField = value;
            }
        }
    }
}

#pragma warning restore 1591
