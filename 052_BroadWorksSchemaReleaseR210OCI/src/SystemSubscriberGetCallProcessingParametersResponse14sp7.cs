namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSubscriberGetCallProcessingParametersResponse14sp7 : OCIDataResponse {
        
        private bool isExtendedCallingLineIdActiveField;
        
        private bool isRingTimeOutActiveField;
        
        private int ringTimeoutSecondsField;
        
        private bool allowEmergencyRemoteOfficeOriginationsField;
        
        public bool isExtendedCallingLineIdActive {
            get {
                return this.isExtendedCallingLineIdActiveField;
            }
            set {
                this.isExtendedCallingLineIdActiveField = value;
            }
        }
        
        public bool isRingTimeOutActive {
            get {
                return this.isRingTimeOutActiveField;
            }
            set {
                this.isRingTimeOutActiveField = value;
            }
        }
        
        public int ringTimeoutSeconds {
            get {
                return this.ringTimeoutSecondsField;
            }
            set {
                this.ringTimeoutSecondsField = value;
            }
        }
        
        public bool allowEmergencyRemoteOfficeOriginations {
            get {
                return this.allowEmergencyRemoteOfficeOriginationsField;
            }
            set {
                this.allowEmergencyRemoteOfficeOriginationsField = value;
            }
        }
    }
}
