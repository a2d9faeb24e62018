#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemScheduleGetListResponse : OCIDataResponse {
        
        private string[] scheduleNameField;
        
        private ScheduleType[] scheduleTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scheduleName", DataType="token")]
        public string[] scheduleName {
            get {
                return this.scheduleNameField;
            }
            set {
                this.scheduleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scheduleType")]
        public ScheduleType[] scheduleType {
            get {
                return this.scheduleTypeField;
            }
            set {
                this.scheduleTypeField = value;
            }
        }
    }
}

#pragma warning restore 1591
