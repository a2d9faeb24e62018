namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserVoiceMessagingUserGetDistributionListRequest : OCIRequest {
        
        private string userIdField;
        
        private int listIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public int listId {
            get {
                return this.listIdField;
            }
            set {
                this.listIdField = value;
            }
        }
    }
}
