#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSelectiveServicesGetResponse18sp1 : OCIDataResponse {
        
        private ScheduleCombinationType scheduleCombinationField;

        private bool screenPrivateNumberField;

        /// <remarks/>
        public ScheduleCombinationType scheduleCombination {
            get {
                return this.scheduleCombinationField;
            }
            set {
                this.scheduleCombinationField = value;
            }
        }

        /// <remarks/>
        public bool screenPrivateNumber {
            get {
                return this.screenPrivateNumberField;
            }
            set {
                this.screenPrivateNumberField = value;
            }
        }
    }
}

#pragma warning restore 1591
