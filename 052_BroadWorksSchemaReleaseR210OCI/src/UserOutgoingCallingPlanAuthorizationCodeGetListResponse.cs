namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserOutgoingCallingPlanAuthorizationCodeGetListResponse : OCIDataResponse {
        
        private OutgoingCallingPlanAuthorizationCodeEntry[] codeEntryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("codeEntry")]
        public OutgoingCallingPlanAuthorizationCodeEntry[] codeEntry {
            get {
                return this.codeEntryField;
            }
            set {
                this.codeEntryField = value;
            }
        }
    }
}
