namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemApplicationServerSetGetListResponse : OCIDataResponse {
        private string[] applicationServerSetsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("applicationServerSets", DataType="token")]
        public string[] applicationServerSets {
            get {
                return this.applicationServerSetsField;
            }
            set {
                this.applicationServerSetsField = value;
            }
        }
    }
}
