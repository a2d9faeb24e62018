namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserScheduleGetListResponse : OCIDataResponse
    {
        
        private string[] scheduleNameField;
        
        private ScheduleType[] scheduleTypeField;
        
        private ScheduleLevel[] scheduleLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute("scheduleName", DataType="token")]
        public string[] scheduleName
        {
            get
            {
                return this.scheduleNameField;
            }
            set
            {
                this.scheduleNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scheduleType")]
        public ScheduleType[] scheduleType
        {
            get
            {
                return this.scheduleTypeField;
            }
            set
            {
                this.scheduleTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scheduleLevel")]
        public ScheduleLevel[] scheduleLevel
        {
            get
            {
                return this.scheduleLevelField;
            }
            set
            {
                this.scheduleLevelField = value;
            }
        }
    }
}
