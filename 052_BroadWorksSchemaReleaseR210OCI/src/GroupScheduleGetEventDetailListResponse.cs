namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupScheduleGetEventDetailListResponse : OCIDataResponse {
        
        private ScheduleEvents[] scheduleEventsListField;
        
        [System.Xml.Serialization.XmlElementAttribute("scheduleEventsList")]
        public ScheduleEvents[] scheduleEventsList {
            get {
                return this.scheduleEventsListField;
            }
            set {
                this.scheduleEventsListField = value;
            }
        }
    }
}
