namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <summary>
    /// Response to SystemCommunicationBarringIncomingCriteriaGetRequest.
    ///         Contains the system incoming communication barring criteria settings.
    ///         
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCommunicationBarringIncomingCriteriaGetResponse : OCIDataResponse
    {
        private string descriptionField;
        
        private string timeScheduleField;
        
        private string holidayScheduleField;
        
        private string[] matchNumberPortabilityStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeSchedule
        {
            get
            {
                return this.timeScheduleField;
            }
            set
            {
                this.timeScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidaySchedule
        {
            get
            {
                return this.holidayScheduleField;
            }
            set
            {
                this.holidayScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchNumberPortabilityStatus", DataType="token")]
        public string[] matchNumberPortabilityStatus
        {
            get
            {
                return this.matchNumberPortabilityStatusField;
            }
            set
            {
                this.matchNumberPortabilityStatusField = value;
            }
        }
    }
}
