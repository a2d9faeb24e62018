namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemTrunkGroupGetResponse21 : OCIDataResponse {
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
        
        private TrunkGroupOutOfDialogPBXRedirectionCLIDMapping outOfDialogPBXRedirectionCLIDMappingField;
        
        private bool enforceOutOfDialogPBXRedirectionTrunkGroupCapacityField;
        
        private TrunkGroupImplicitRegistrationSetSupportPolicy implicitRegistrationSetSupportPolicyField;
        
        private TrunkGroupSIPIdentityForPilotAndProxyTrunkModesPolicy sipIdentityForPilotAndProxyTrunkModesPolicyField;
        
        private TrunkGroupSupportConnectedIdentityPolicy supportConnectedIdentityPolicyField;
        
        public bool enforceCLIDServiceAssignmentForPilotUser {
            get {
                return this.enforceCLIDServiceAssignmentForPilotUserField;
            }
            set {
                this.enforceCLIDServiceAssignmentForPilotUserField = value;
            }
        }
        
        public bool terminateUnreachableTriggerDetectionOnReceiptOf18x {
            get {
                return this.terminateUnreachableTriggerDetectionOnReceiptOf18xField;
            }
            set {
                this.terminateUnreachableTriggerDetectionOnReceiptOf18xField = value;
            }
        }
        
        public TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicy {
            get {
                return this.pilotUserCallingLineAssertedIdentityPolicyField;
            }
            set {
                this.pilotUserCallingLineAssertedIdentityPolicyField = value;
            }
        }
        
        public bool enforceOutOfDialogPBXRedirectionPolicies {
            get {
                return this.enforceOutOfDialogPBXRedirectionPoliciesField;
            }
            set {
                this.enforceOutOfDialogPBXRedirectionPoliciesField = value;
            }
        }
        
        public TrunkGroupUnscreenedRedirectionHandling unscreenedRedirectionHandling {
            get {
                return this.unscreenedRedirectionHandlingField;
            }
            set {
                this.unscreenedRedirectionHandlingField = value;
            }
        }
        
        public bool enableHoldoverOfHighwaterCallCounts {
            get {
                return this.enableHoldoverOfHighwaterCallCountsField;
            }
            set {
                this.enableHoldoverOfHighwaterCallCountsField = value;
            }
        }
        
        public int holdoverPeriod {
            get {
                return this.holdoverPeriodField;
            }
            set {
                this.holdoverPeriodField = value;
            }
        }
        
        public int timeZoneOffsetMinutes {
            get {
                return this.timeZoneOffsetMinutesField;
            }
            set {
                this.timeZoneOffsetMinutesField = value;
            }
        }
        
        public TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicy {
            get {
                return this.clidSourceForScreenedCallsPolicyField;
            }
            set {
                this.clidSourceForScreenedCallsPolicyField = value;
            }
        }
        
        public TrunkGroupUserLookupPolicy userLookupPolicy {
            get {
                return this.userLookupPolicyField;
            }
            set {
                this.userLookupPolicyField = value;
            }
        }
        
        public TrunkGroupOutOfDialogPBXRedirectionCLIDMapping outOfDialogPBXRedirectionCLIDMapping {
            get {
                return this.outOfDialogPBXRedirectionCLIDMappingField;
            }
            set {
                this.outOfDialogPBXRedirectionCLIDMappingField = value;
            }
        }
        
        public bool enforceOutOfDialogPBXRedirectionTrunkGroupCapacity {
            get {
                return this.enforceOutOfDialogPBXRedirectionTrunkGroupCapacityField;
            }
            set {
                this.enforceOutOfDialogPBXRedirectionTrunkGroupCapacityField = value;
            }
        }
        
        public TrunkGroupImplicitRegistrationSetSupportPolicy implicitRegistrationSetSupportPolicy {
            get {
                return this.implicitRegistrationSetSupportPolicyField;
            }
            set {
                this.implicitRegistrationSetSupportPolicyField = value;
            }
        }
        
        public TrunkGroupSIPIdentityForPilotAndProxyTrunkModesPolicy sipIdentityForPilotAndProxyTrunkModesPolicy {
            get {
                return this.sipIdentityForPilotAndProxyTrunkModesPolicyField;
            }
            set {
                this.sipIdentityForPilotAndProxyTrunkModesPolicyField = value;
            }
        }
        
        public TrunkGroupSupportConnectedIdentityPolicy supportConnectedIdentityPolicy {
            get {
                return this.supportConnectedIdentityPolicyField;
            }
            set {
                this.supportConnectedIdentityPolicyField = value;
            }
        }
    }
}
