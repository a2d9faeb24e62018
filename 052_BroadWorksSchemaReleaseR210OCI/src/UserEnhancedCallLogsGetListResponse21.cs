namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserEnhancedCallLogsGetListResponse21 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private object itemField;
        
        /// <remarks/>
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extendedEntry", typeof(UserEnhancedCallLogsGetListResponse21ExtendedEntry))]
        [System.Xml.Serialization.XmlElementAttribute("legacyEntry", typeof(UserEnhancedCallLogsGetListResponse21LegacyEntry))]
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
