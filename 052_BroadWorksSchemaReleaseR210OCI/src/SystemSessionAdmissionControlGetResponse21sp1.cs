namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSessionAdmissionControlGetResponse21sp1 : BroadWorksSchema.Release.R21_0.OCI.OCIDataResponse {
        
        private bool countLongConnectionsToMediaServerField;
        
        private SessionAdmissionControlForMusicOnHoldType sacHandlingForMoHField;
        
        private bool blockVMDepositDueToSACLimitsField;

        private SessionAdmissionControlCodecSelectionPolicyType sacCodecSelectionPolicyField;

        /// <remarks/>
        public bool countLongConnectionsToMediaServer {
            get {
                return this.countLongConnectionsToMediaServerField;
            }
            set {
                this.countLongConnectionsToMediaServerField = value;
            }
        }
        
        /// <remarks/>
        public SessionAdmissionControlForMusicOnHoldType sacHandlingForMoH {
            get {
                return this.sacHandlingForMoHField;
            }
            set {
                this.sacHandlingForMoHField = value;
            }
        }
        
        /// <remarks/>
        public bool blockVMDepositDueToSACLimits {
            get {
                return this.blockVMDepositDueToSACLimitsField;
            }
            set {
                this.blockVMDepositDueToSACLimitsField = value;
            }
        }
        
        /// <remarks/>
        public SessionAdmissionControlCodecSelectionPolicyType sacCodecSelectionPolicy {
            get {
                return this.sacCodecSelectionPolicyField;
            }
            set {
                this.sacCodecSelectionPolicyField = value;
            }
        }
    }
}
