namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemHolidayScheduleGetListResponse : OCIDataResponse {
        
        private string[] holidayScheduleNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("holidayScheduleName", DataType="token")]
        public string[] holidayScheduleName {
            get {
                return this.holidayScheduleNameField;
            }
            set {
                this.holidayScheduleNameField = value;
            }
        }
    }
}
