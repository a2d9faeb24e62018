namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExecutiveGetFilteringResponse : OCIDataResponse {
        private bool enableFilteringField;
        
        private ExecutiveCallFilteringMode filteringModeField;
        
        private ExecutiveCallFilteringSimpleFilterType simpleFilterTypeField;
        
        private OCITable criteriaTableField;

        /// <remarks/>
        public bool enableFiltering {
            get {
                return this.enableFilteringField;
            }
            set {
                this.enableFilteringField = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveCallFilteringMode filteringMode {
            get {
                return this.filteringModeField;
            }
            set {
                this.filteringModeField = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveCallFilteringSimpleFilterType simpleFilterType {
            get {
                return this.simpleFilterTypeField;
            }
            set {
                this.simpleFilterTypeField = value;
            }
        }
        
        /// <remarks/>
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }
}
