#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemProvisioningValidationGetResponse14sp2 : OCIDataResponse {
        
        private bool isActiveField;
        
        private bool isNetworkServerQueryActiveField;

        private int timeoutSecondsField;

        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        public bool isNetworkServerQueryActive {
            get {
                return this.isNetworkServerQueryActiveField;
            }
            set {
                this.isNetworkServerQueryActiveField = value;
            }
        }

        /// <remarks/>
        public int timeoutSeconds {
            get {
                return this.timeoutSecondsField;
            }
            set {
                this.timeoutSecondsField = value;
            }
        }
    }
}

#pragma warning restore 1591
