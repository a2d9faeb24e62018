namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemTrunkGroupModifyRequest : OCIRequest {
        
        private bool enforceCLIDServiceAssignmentForPilotUserField;
        
        private bool enforceCLIDServiceAssignmentForPilotUserFieldSpecified;
        
        private bool terminateUnreachableTriggerDetectionOnReceiptOf18xField;
        
        private bool terminateUnreachableTriggerDetectionOnReceiptOf18xFieldSpecified;
        
        private TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicyField;
        
        private bool pilotUserCallingLineAssertedIdentityPolicyFieldSpecified;
        
        private bool enforceOutOfDialogPBXRedirectionPoliciesField;
        
        private bool enforceOutOfDialogPBXRedirectionPoliciesFieldSpecified;
        
        private TrunkGroupUnscreenedRedirectionHandling unscreenedRedirectionHandlingField;
        
        private bool unscreenedRedirectionHandlingFieldSpecified;
        
        private bool enableHoldoverOfHighwaterCallCountsField;
        
        private bool enableHoldoverOfHighwaterCallCountsFieldSpecified;
        
        private int holdoverPeriodField;
        
        private bool holdoverPeriodFieldSpecified;
        
        private int timeZoneOffsetMinutesField;
        
        private bool timeZoneOffsetMinutesFieldSpecified;
        
        private TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicyField;
        
        private bool clidSourceForScreenedCallsPolicyFieldSpecified;
        
        private TrunkGroupUserLookupPolicy userLookupPolicyField;
        
        private bool userLookupPolicyFieldSpecified;
        
        private TrunkGroupOutOfDialogPBXRedirectionCLIDMapping outOfDialogPBXRedirectionCLIDMappingField;
        
        private bool outOfDialogPBXRedirectionCLIDMappingFieldSpecified;
        
        private bool enforceOutOfDialogPBXRedirectionTrunkGroupCapacityField;
        
        private bool enforceOutOfDialogPBXRedirectionTrunkGroupCapacityFieldSpecified;
        
        private TrunkGroupImplicitRegistrationSetSupportPolicy implicitRegistrationSetSupportPolicyField;
        
        private bool implicitRegistrationSetSupportPolicyFieldSpecified;
        
        private TrunkGroupSIPIdentityForPilotAndProxyTrunkModesPolicy sipIdentityForPilotAndProxyTrunkModesPolicyField;
        
        private bool sipIdentityForPilotAndProxyTrunkModesPolicyFieldSpecified;
        
        private TrunkGroupSupportConnectedIdentityPolicy supportConnectedIdentityPolicyField;
        
        private bool supportConnectedIdentityPolicyFieldSpecified;
        
        public bool enforceCLIDServiceAssignmentForPilotUser {
            get {
                return this.enforceCLIDServiceAssignmentForPilotUserField;
            }
            set {
                this.enforceCLIDServiceAssignmentForPilotUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceCLIDServiceAssignmentForPilotUserSpecified {
            get {
                return this.enforceCLIDServiceAssignmentForPilotUserFieldSpecified;
            }
            set {
                this.enforceCLIDServiceAssignmentForPilotUserFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminateUnreachableTriggerDetectionOnReceiptOf18xSpecified {
            get {
                return this.terminateUnreachableTriggerDetectionOnReceiptOf18xFieldSpecified;
            }
            set {
                this.terminateUnreachableTriggerDetectionOnReceiptOf18xFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pilotUserCallingLineAssertedIdentityPolicySpecified {
            get {
                return this.pilotUserCallingLineAssertedIdentityPolicyFieldSpecified;
            }
            set {
                this.pilotUserCallingLineAssertedIdentityPolicyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceOutOfDialogPBXRedirectionPoliciesSpecified {
            get {
                return this.enforceOutOfDialogPBXRedirectionPoliciesFieldSpecified;
            }
            set {
                this.enforceOutOfDialogPBXRedirectionPoliciesFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unscreenedRedirectionHandlingSpecified {
            get {
                return this.unscreenedRedirectionHandlingFieldSpecified;
            }
            set {
                this.unscreenedRedirectionHandlingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHoldoverOfHighwaterCallCountsSpecified {
            get {
                return this.enableHoldoverOfHighwaterCallCountsFieldSpecified;
            }
            set {
                this.enableHoldoverOfHighwaterCallCountsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdoverPeriodSpecified {
            get {
                return this.holdoverPeriodFieldSpecified;
            }
            set {
                this.holdoverPeriodFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeZoneOffsetMinutesSpecified {
            get {
                return this.timeZoneOffsetMinutesFieldSpecified;
            }
            set {
                this.timeZoneOffsetMinutesFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clidSourceForScreenedCallsPolicySpecified {
            get {
                return this.clidSourceForScreenedCallsPolicyFieldSpecified;
            }
            set {
                this.clidSourceForScreenedCallsPolicyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userLookupPolicySpecified {
            get {
                return this.userLookupPolicyFieldSpecified;
            }
            set {
                this.userLookupPolicyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outOfDialogPBXRedirectionCLIDMappingSpecified {
            get {
                return this.outOfDialogPBXRedirectionCLIDMappingFieldSpecified;
            }
            set {
                this.outOfDialogPBXRedirectionCLIDMappingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceOutOfDialogPBXRedirectionTrunkGroupCapacitySpecified {
            get {
                return this.enforceOutOfDialogPBXRedirectionTrunkGroupCapacityFieldSpecified;
            }
            set {
                this.enforceOutOfDialogPBXRedirectionTrunkGroupCapacityFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool implicitRegistrationSetSupportPolicySpecified {
            get {
                return this.implicitRegistrationSetSupportPolicyFieldSpecified;
            }
            set {
                this.implicitRegistrationSetSupportPolicyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sipIdentityForPilotAndProxyTrunkModesPolicySpecified {
            get {
                return this.sipIdentityForPilotAndProxyTrunkModesPolicyFieldSpecified;
            }
            set {
                this.sipIdentityForPilotAndProxyTrunkModesPolicyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportConnectedIdentityPolicySpecified {
            get {
                return this.supportConnectedIdentityPolicyFieldSpecified;
            }
            set {
                this.supportConnectedIdentityPolicyFieldSpecified = value;
            }
        }
    }
}
