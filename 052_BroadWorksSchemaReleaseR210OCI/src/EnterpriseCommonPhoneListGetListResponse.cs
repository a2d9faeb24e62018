namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to the EnterpriseCommonPhoneListGetListRequest.
    ///Contains a table of phone numbers.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCommonPhoneListGetListResponse : OCIDataResponse {
        
        private PhoneListEntry[] entryField;

        [System.Xml.Serialization.XmlElementAttribute("entry")]
        public PhoneListEntry[] entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
            }
        }
    }
}
