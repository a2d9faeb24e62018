namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <comment>
    /// Response to GroupScheduleGetListRequest. Contains a list of schedules in the
    /// Schedule Repository and their types.
    /// </comment>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupScheduleGetListResponse : OCIDataResponse {
        
        private string[] scheduleNameField;
        
        private ScheduleType[] scheduleTypeField;
        
        private ScheduleLevel[] scheduleLevelField;
        
        /// <comment>
        /// Schedule name.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute("scheduleName", DataType="token")]
        public string[] scheduleName {
            get {
                return this.scheduleNameField;
            }
            set {
                this.scheduleNameField = value;
            }
        }
        
        /// <comment>
        /// Schedule type.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute("scheduleType")]
        public ScheduleType[] scheduleType {
            get {
                return this.scheduleTypeField;
            }
            set {
                this.scheduleTypeField = value;
            }
        }
        
        /// <comment>
        /// Schedule level.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute("scheduleLevel")]
        public ScheduleLevel[] scheduleLevel {
            get {
                return this.scheduleLevelField;
            }
            set {
                this.scheduleLevelField = value;
            }
        }
    }
}
