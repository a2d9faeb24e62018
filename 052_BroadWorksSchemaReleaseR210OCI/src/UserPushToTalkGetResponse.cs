namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserPushToTalkGetResponse : OCIDataResponse {
        
        private bool allowAutoAnswerField;
        
        private PushToTalkOutgoingConnectionSelection outgoingConnectionSelectionField;
        
        private PushToTalkAccessListSelection accessListSelectionField;
        
        private OCITable selectedUserTableField;
        
        /// <remarks/>
        public bool allowAutoAnswer {
            get {
                return this.allowAutoAnswerField;
            }
            set {
                this.allowAutoAnswerField = value;
            }
        }
        
        /// <remarks/>
        public PushToTalkOutgoingConnectionSelection outgoingConnectionSelection {
            get {
                return this.outgoingConnectionSelectionField;
            }
            set {
                this.outgoingConnectionSelectionField = value;
            }
        }
        
        /// <remarks/>
        public PushToTalkAccessListSelection accessListSelection {
            get {
                return this.accessListSelectionField;
            }
            set {
                this.accessListSelectionField = value;
            }
        }
        
        /// <remarks/>
        public OCITable selectedUserTable {
            get {
                return this.selectedUserTableField;
            }
            set {
                this.selectedUserTableField = value;
            }
        }
    }
}
