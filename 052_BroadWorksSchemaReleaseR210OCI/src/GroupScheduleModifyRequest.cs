namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupScheduleModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        private string groupIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        private ScheduleKey scheduleKeyField;

        /// <remarks/>
        public ScheduleKey scheduleKey {
            get {
                return this.scheduleKeyField;
            }
            set {
                this.scheduleKeyField = value;
            }
        }
        
        private string newScheduleNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newScheduleName {
            get {
                return this.newScheduleNameField;
            }
            set {
                this.newScheduleNameField = value;
            }
        }
    }
}
