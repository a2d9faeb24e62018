namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderScheduleGetEventDetailListResponse : OCIDataResponse {
            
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
