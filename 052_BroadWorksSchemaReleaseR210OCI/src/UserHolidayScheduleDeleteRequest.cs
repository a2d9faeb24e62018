namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <comment>
    /// Delete a holiday schedule.
    /// The response is either SuccessResponse or ErrorResponse.
    /// </comment>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class UserHolidayScheduleDeleteRequest : OCIRequest {
        
        private string userIdField;
        
        private string holidayScheduleNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidayScheduleName {
            get {
                return this.holidayScheduleNameField;
            }
            set {
                this.holidayScheduleNameField = value;
            }
        }
    }
}
