namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseEnhancedCallLogsGetListResponse21 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private ExtendedMixedCallLogsEntry21[] extendedCallLogField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry21[] extendedCallLog {
            get {
                return this.extendedCallLogField;
            }
            set {
                this.extendedCallLogField = value;
            }
        }
    }
}
