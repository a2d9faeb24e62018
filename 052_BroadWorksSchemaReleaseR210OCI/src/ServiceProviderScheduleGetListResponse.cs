namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to ServiceProviderScheduleGetListRequest. Contains a list of master schedule keys defined on the system..
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderScheduleGetListResponse : OCIDataResponse {
        
        private ScheduleKey[] scheduleKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scheduleKey")]
        public ScheduleKey[] scheduleKey {
            get {
                return this.scheduleKeyField;
            }
            set {
                this.scheduleKeyField = value;
            }
        }
    }
}
