namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSessionAdmissionControlGetResponse : OCIDataResponse {
        
        private bool countLongConnectionsToMediaServerField;
        
        private SessionAdmissionControlForMusicOnHoldType sacHandlingForMoHField;
        
        private bool blockVMDepositDueToSACLimitsField;
        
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
    }
}
