namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringIncomingCriteriaAddRequest : OCIRequest {
        
        private string nameField;
        
        private string descriptionField;
        
        private string timeScheduleField;
        
        private string holidayScheduleField;
        
        private string[] matchNumberPortabilityStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchNumberPortabilityStatus", DataType="token")]
        public string[] matchNumberPortabilityStatus {
            get {
                return this.matchNumberPortabilityStatusField;
            }
            set {
                this.matchNumberPortabilityStatusField = value;
            }
        }
    }
}
