namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to ServiceProviderScheduleGetEventListRequest. Contains a list of the names of the events defined in the Service Provider's schedule.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderScheduleGetEventListResponse : OCIDataResponse {
        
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
