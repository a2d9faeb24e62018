namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemTrunkGroupGetResponse19sp1 : OCIDataResponse {
        
        private bool enforceCLIDServiceAssignmentForPilotUserField;
        
        private bool terminateUnreachableTriggerDetectionOnReceiptOf18xField;
        
        private TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicyField;
        
        private bool enforceOutOfDialogPBXRedirectionPoliciesField;
        
        private TrunkGroupUnscreenedRedirectionHandling unscreenedRedirectionHandlingField;
        
        private bool enableHoldoverOfHighwaterCallCountsField;
        
        private int holdoverPeriodField;
        
        private int timeZoneOffsetMinutesField;
        
        private TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicyField;
        
        private TrunkGroupUserLookupPolicy userLookupPolicyField;
        
        /// <remarks/>
        public bool enforceCLIDServiceAssignmentForPilotUser {
            get {
                return this.enforceCLIDServiceAssignmentForPilotUserField;
            }
            set {
                this.enforceCLIDServiceAssignmentForPilotUserField = value;
            }
        }
        
        /// <remarks/>
        public bool terminateUnreachableTriggerDetectionOnReceiptOf18x {
            get {
                return this.terminateUnreachableTriggerDetectionOnReceiptOf18xField;
            }
            set {
                this.terminateUnreachableTriggerDetectionOnReceiptOf18xField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicy {
            get {
                return this.pilotUserCallingLineAssertedIdentityPolicyField;
            }
            set {
                this.pilotUserCallingLineAssertedIdentityPolicyField = value;
            }
        }
        
        /// <remarks/>
        public bool enforceOutOfDialogPBXRedirectionPolicies {
            get {
                return this.enforceOutOfDialogPBXRedirectionPoliciesField;
            }
            set {
                this.enforceOutOfDialogPBXRedirectionPoliciesField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupUnscreenedRedirectionHandling unscreenedRedirectionHandling {
            get {
                return this.unscreenedRedirectionHandlingField;
            }
            set {
                this.unscreenedRedirectionHandlingField = value;
            }
        }
        
        /// <remarks/>
        public bool enableHoldoverOfHighwaterCallCounts {
            get {
                return this.enableHoldoverOfHighwaterCallCountsField;
            }
            set {
                this.enableHoldoverOfHighwaterCallCountsField = value;
            }
        }
        
        /// <remarks/>
        public int holdoverPeriod {
            get {
                return this.holdoverPeriodField;
            }
            set {
                this.holdoverPeriodField = value;
            }
        }
        
        /// <remarks/>
        public int timeZoneOffsetMinutes {
            get {
                return this.timeZoneOffsetMinutesField;
            }
            set {
                this.timeZoneOffsetMinutesField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicy {
            get {
                return this.clidSourceForScreenedCallsPolicyField;
            }
            set {
                this.clidSourceForScreenedCallsPolicyField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupUserLookupPolicy userLookupPolicy {
            get {
                return this.userLookupPolicyField;
            }
            set {
                this.userLookupPolicyField = value;
            }
        }
    }
}
