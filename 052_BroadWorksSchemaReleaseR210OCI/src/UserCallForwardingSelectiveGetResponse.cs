namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCallForwardingSelectiveGetResponse : OCIDataResponse {
        
        private string defaultForwardToPhoneNumberField;
        
        private bool playRingReminderField;
        
        private OCITable criteriaTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultForwardToPhoneNumber {
            get {
                return this.defaultForwardToPhoneNumberField;
            }
            set {
                this.defaultForwardToPhoneNumberField = value;
            }
        }
        
        public bool playRingReminder {
            get {
                return this.playRingReminderField;
            }
            set {
                this.playRingReminderField = value;
            }
        }
        
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }
}
