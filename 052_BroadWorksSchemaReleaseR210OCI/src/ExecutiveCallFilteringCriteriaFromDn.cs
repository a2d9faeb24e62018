namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecutiveCallFilteringCriteriaFromDn {
        
        private ExecutiveCallFilteringCriteriaDnSelection fromDnCriteriaSelectionField;
        
        private bool includeAnonymousCallersField;
        
        private bool includeUnavailableCallersField;
        
        private string[] phoneNumberField;
        
        public ExecutiveCallFilteringCriteriaDnSelection fromDnCriteriaSelection {
            get {
                return this.fromDnCriteriaSelectionField;
            }
            set {
                this.fromDnCriteriaSelectionField = value;
            }
        }
        
        public bool includeAnonymousCallers {
            get {
                return this.includeAnonymousCallersField;
            }
            set {
                this.includeAnonymousCallersField = value;
            }
        }
        
        public bool includeUnavailableCallers {
            get {
                return this.includeUnavailableCallersField;
            }
            set {
                this.includeUnavailableCallersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("phoneNumber", DataType="token")]
        public string[] phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
    }
}
