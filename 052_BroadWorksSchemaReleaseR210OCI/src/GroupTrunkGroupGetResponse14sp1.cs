namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupGetResponse14sp1 : OCIDataResponse {
        private UnboundedNonNegativeInt maxActiveCallsField;
        
        private UnboundedNonNegativeInt maxAvailableActiveCallsField;
        
        private UnboundedNonNegativeInt burstingMaxActiveCallsField;
        
        private UnboundedNonNegativeInt burstingMaxAvailableActiveCallsField;
        
        /// <remarks/>
        public UnboundedNonNegativeInt maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedNonNegativeInt maxAvailableActiveCalls {
            get {
                return this.maxAvailableActiveCallsField;
            }
            set {
                this.maxAvailableActiveCallsField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedNonNegativeInt burstingMaxActiveCalls {
            get {
                return this.burstingMaxActiveCallsField;
            }
            set {
                this.burstingMaxActiveCallsField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedNonNegativeInt burstingMaxAvailableActiveCalls {
            get {
                return this.burstingMaxAvailableActiveCallsField;
            }
            set {
                this.burstingMaxAvailableActiveCallsField = value;
            }
        }
    }
}
