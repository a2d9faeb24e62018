namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemExpensiveCallTypeGetListResponse : OCIDataResponse {
        
        private string[] alternateCallIndicatorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alternateCallIndicator", DataType="token")]
        public string[] alternateCallIndicator {
            get {
                return this.alternateCallIndicatorField;
            }
            set {
                this.alternateCallIndicatorField = value;
            }
        }
    }
}
