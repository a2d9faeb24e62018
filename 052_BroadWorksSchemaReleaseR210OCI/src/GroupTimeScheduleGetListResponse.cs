namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public class GroupTimeScheduleGetListResponse : OCIDataResponse {
        
        private string[] timeScheduleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("timeSchedule", DataType="token")]
        public string[] timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
    }
}
