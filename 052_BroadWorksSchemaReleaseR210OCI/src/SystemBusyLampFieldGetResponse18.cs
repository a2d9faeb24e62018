namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <summary>
    /// Response to the SystemBusyLampFieldGetRequest18 command.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBusyLampFieldGetResponse18 : OCIDataResponse {
        
        private bool displayLocalUserIdentityLastNameFirstField;
        
        private bool forceUseOfTCPField;

        /// <remarks/>
        public bool displayLocalUserIdentityLastNameFirst {
            get {
                return this.displayLocalUserIdentityLastNameFirstField;
            }
            set {
                this.displayLocalUserIdentityLastNameFirstField = value;
            }
        }
        
        /// <remarks/>
        public bool forceUseOfTCP {
            get {
                return this.forceUseOfTCPField;
            }
            set {
                this.forceUseOfTCPField = value;
            }
        }
    }
}
