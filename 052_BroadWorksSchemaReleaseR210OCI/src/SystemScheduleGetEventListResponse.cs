#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemScheduleGetEventListResponse : OCIDataResponse {
        
        private string[] eventNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("eventName", DataType="token")]
        public string[] eventName {
            get {
                return this.eventNameField;
            }
            set {
                this.eventNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
