namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSessionAdmissionControlModifyRequest : OCIRequest {
        
        private bool countLongConnectionsToMediaServerField;
        
        private bool countLongConnectionsToMediaServerFieldSpecified;
        
        private SessionAdmissionControlForMusicOnHoldType sacHandlingForMoHField;
        
        private bool sacHandlingForMoHFieldSpecified;
        
        private bool blockVMDepositDueToSACLimitsField;
        
        private bool blockVMDepositDueToSACLimitsFieldSpecified;
        
        private SessionAdmissionControlCodecSelectionPolicyType sacCodecSelectionPolicyField;
        
        private bool sacCodecSelectionPolicyFieldSpecified;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool countLongConnectionsToMediaServerSpecified {
            get {
                return this.countLongConnectionsToMediaServerFieldSpecified;
            }
            set {
                this.countLongConnectionsToMediaServerFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sacHandlingForMoHSpecified {
            get {
                return this.sacHandlingForMoHFieldSpecified;
            }
            set {
                this.sacHandlingForMoHFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockVMDepositDueToSACLimitsSpecified {
            get {
                return this.blockVMDepositDueToSACLimitsFieldSpecified;
            }
            set {
                this.blockVMDepositDueToSACLimitsFieldSpecified = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sacCodecSelectionPolicySpecified {
            get {
                return this.sacCodecSelectionPolicyFieldSpecified;
            }
            set {
                this.sacCodecSelectionPolicyFieldSpecified = value;
            }
        }
    }
}
