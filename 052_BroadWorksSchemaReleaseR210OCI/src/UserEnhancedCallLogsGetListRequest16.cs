namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserEnhancedCallLogsGetListRequest16 : OCIRequest {
        
        private string userIdField;
        
        private CallLogsType callLogTypeField;
        
        private bool callLogTypeFieldSpecified;
        
        private ResponsePagingControl responsePagingControlField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public CallLogsType callLogType {
            get {
                return this.callLogTypeField;
            }
            set {
                this.callLogTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLogTypeSpecified {
            get {
                return this.callLogTypeFieldSpecified;
            }
            set {
                this.callLogTypeFieldSpecified = value;
            }
        }
        
        public ResponsePagingControl responsePagingControl {
            get {
                return this.responsePagingControlField;
            }
            set {
                this.responsePagingControlField = value;
            }
        }
    }
}
