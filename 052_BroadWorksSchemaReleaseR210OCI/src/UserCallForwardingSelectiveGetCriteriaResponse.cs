namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCallForwardingSelectiveGetCriteriaResponse : OCIDataResponse {
        
        private TimeSchedule timeScheduleField;
        
        private CallForwardingSelectiveNumberSelection forwardToNumberSelectionField;
        
        private string forwardToPhoneNumberField;
        
        private CriteriaFromDn fromDnCriteriaField;
        
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        public CallForwardingSelectiveNumberSelection forwardToNumberSelection {
            get {
                return this.forwardToNumberSelectionField;
            }
            set {
                this.forwardToNumberSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
            }
        }
        
        public CriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
    }
}
