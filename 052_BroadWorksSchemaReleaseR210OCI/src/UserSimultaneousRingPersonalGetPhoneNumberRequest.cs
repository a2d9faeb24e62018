namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <comment>
    /// Get information about a specified phone number in the simultaneous ring personal criteria table for a specified user.
    /// The following elements are required:
    /// 	userId
    /// 	phoneNumber
    /// Alias entries in BWAlternateNumberEntryList are not accepted in any of the commands in the simultaneous ring personal screening service.
    /// The response is either UserSimultaneousRingPersonalGetPhoneNumberResponse or ErrorResponse.
    /// </comment>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class UserSimultaneousRingPersonalGetPhoneNumberRequest : OCIRequest {
        
        private string userIdField;
        
        private string phoneNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
    }
}
