namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupScheduleGetListResponse17sp1 : OCIDataResponse {
        
        private ScheduleGlobalKey[] scheduleGlobalKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute("scheduleGlobalKey")]
        public ScheduleGlobalKey[] scheduleGlobalKey {
            get {
                return this.scheduleGlobalKeyField;
            }
            set {
                this.scheduleGlobalKeyField = value;
            }
        }
    }
}
