namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <comment>
    /// Get the user level call processing policy for a user.
    /// The response is either UserCallProcessingGetPolicyResponse16 or ErrorResponse.
    /// </comment>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class UserCallProcessingGetPolicyRequest16 : OCIRequest {
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
}
