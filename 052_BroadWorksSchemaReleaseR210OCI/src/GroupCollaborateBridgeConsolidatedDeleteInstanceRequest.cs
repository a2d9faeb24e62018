namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCollaborateBridgeConsolidatedDeleteInstanceRequest : OCIRequest {
        private string serviceUserIdField;
        
        private UnassignPhoneNumbersLevel unassignPhoneNumbersField;
        
        private bool unassignPhoneNumbersFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public UnassignPhoneNumbersLevel unassignPhoneNumbers {
            get {
                return this.unassignPhoneNumbersField;
            }
            set {
                this.unassignPhoneNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unassignPhoneNumbersSpecified {
            get {
                return this.unassignPhoneNumbersFieldSpecified;
            }
            set {
                this.unassignPhoneNumbersFieldSpecified = value;
            }
        }
    }
}
