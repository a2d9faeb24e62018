namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSubscriberGetCallProcessingParametersResponse17 : OCIDataResponse {
        private bool isExtendedCallingLineIdActiveField;

        private bool isRingTimeOutActiveField;

        private int ringTimeoutSecondsField;

        private bool allowEmergencyRemoteOfficeOriginationsField;

        private int maxNoAnswerNumberOfRingsField;

        private IncomingCallToUserAliasMode incomingCallToUserAliasModeField;

        /// <remarks/>
        public bool isExtendedCallingLineIdActive {
            get {
                return this.isExtendedCallingLineIdActiveField;
            }
            set {
                this.isExtendedCallingLineIdActiveField = value;
            }
        }
        
        /// <remarks/>
        public bool isRingTimeOutActive {
            get {
                return this.isRingTimeOutActiveField;
            }
            set {
                this.isRingTimeOutActiveField = value;
            }
        }
        
        /// <remarks/>
        public int ringTimeoutSeconds {
            get {
                return this.ringTimeoutSecondsField;
            }
            set {
                this.ringTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool allowEmergencyRemoteOfficeOriginations {
            get {
                return this.allowEmergencyRemoteOfficeOriginationsField;
            }
            set {
                this.allowEmergencyRemoteOfficeOriginationsField = value;
            }
        }
        
        /// <remarks/>
        public int maxNoAnswerNumberOfRings {
            get {
                return this.maxNoAnswerNumberOfRingsField;
            }
            set {
                this.maxNoAnswerNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        public IncomingCallToUserAliasMode incomingCallToUserAliasMode {
            get {
                return this.incomingCallToUserAliasModeField;
            }
            set {
                this.incomingCallToUserAliasModeField = value;
            }
        }
    }
}
