namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserHolidayScheduleGetListResponse : OCIDataResponse {
        
        private OCITable holidayScheduleTableField;
        
        public OCITable holidayScheduleTable {
            get {
                return this.holidayScheduleTableField;
            }
            set {
                this.holidayScheduleTableField = value;
            }
        }
    }
}
