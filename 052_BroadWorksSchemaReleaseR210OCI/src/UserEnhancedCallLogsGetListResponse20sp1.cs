namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserEnhancedCallLogsGetListResponse20sp1 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private object itemField;
        
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extendedEntry", typeof(UserEnhancedCallLogsGetListResponse20sp1ExtendedEntry))]
        [System.Xml.Serialization.XmlElementAttribute("legacyEntry", typeof(UserEnhancedCallLogsGetListResponse20sp1LegacyEntry))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
