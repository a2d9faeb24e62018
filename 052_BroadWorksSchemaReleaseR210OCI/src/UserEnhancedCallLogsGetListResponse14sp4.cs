namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserEnhancedCallLogsGetListResponse14sp4 : OCIDataResponse {
        
        private CallLogsEntry[] placedField;
        
        private CallLogsEntry[] receivedField;
        
        private CallLogsEntry[] missedField;
        
        [System.Xml.Serialization.XmlElementAttribute("placed")]
        public CallLogsEntry[] placed {
            get {
                return this.placedField;
            }
            set {
                this.placedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("received")]
        public CallLogsEntry[] received {
            get {
                return this.receivedField;
            }
            set {
                this.receivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("missed")]
        public CallLogsEntry[] missed {
            get {
                return this.missedField;
            }
            set {
                this.missedField = value;
            }
        }
    }
}
