namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserEnhancedCallLogsGetListResponse : OCIDataResponse {
        
        private EnhancedCallLogsEntry[] placedField;
        
        private EnhancedCallLogsEntry[] receivedField;
        
        private EnhancedCallLogsEntry[] missedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("placed")]
        public EnhancedCallLogsEntry[] placed {
            get {
                return this.placedField;
            }
            set {
                this.placedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("received")]
        public EnhancedCallLogsEntry[] received {
            get {
                return this.receivedField;
            }
            set {
                this.receivedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("missed")]
        public EnhancedCallLogsEntry[] missed {
            get {
                return this.missedField;
            }
            set {
                this.missedField = value;
            }
        }
    }
}
