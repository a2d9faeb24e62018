namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public class GroupTrunkGroupGetInstanceRequest20sp1 : OCIRequest {
        
        private TrunkGroupKey trunkGroupKeyField;
        
        public TrunkGroupKey trunkGroupKey {
            get {
                return this.trunkGroupKeyField;
            }
            set {
                this.trunkGroupKeyField = value;
            }
        }
    }

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public class GroupTrunkGroupGetInstanceRequest19sp1V2 : OCIRequest {
        
        private TrunkGroupKey trunkGroupKeyField;
        
        public TrunkGroupKey trunkGroupKey {
            get {
                return this.trunkGroupKeyField;
            }
            set {
                this.trunkGroupKeyField = value;
            }
        }
    }

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public class GroupTrunkGroupAddInstanceRequest20sp1 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string nameField;
        
        private TrunkGroupMultipleContactPilotUser pilotUserField;
        
        private DepartmentKey departmentField;
        
        private AccessDevice accessDeviceField;
        
        private int maxActiveCallsField;
        
        private int maxIncomingCallsField;

        private bool maxIncomingCallsFieldSpecified;

        private int maxOutgoingCallsField;

        private bool maxOutgoingCallsFieldSpecified;

        private bool enableBurstingField;

        private int burstingMaxActiveCallsField;

        private bool burstingMaxActiveCallsFieldSpecified;

        private int burstingMaxIncomingCallsField;

        private bool burstingMaxIncomingCallsFieldSpecified;

        private int burstingMaxOutgoingCallsField;

        private bool burstingMaxOutgoingCallsFieldSpecified;

        private TrunkGroupCapacityExceededAction capacityExceededActionField;

        private bool capacityExceededActionFieldSpecified;

        private string capacityExceededForwardAddressField;

        private TrunkGroupKey capacityExceededRerouteTrunkGroupKeyField;

        private int capacityExceededTrapInitialCallsField;

        private int capacityExceededTrapOffsetCallsField;

        private TrunkGroupUnreachableDestinationAction unreachableDestinationActionField;

        private bool unreachableDestinationActionFieldSpecified;

        private string unreachableDestinationForwardAddressField;

        private TrunkGroupKey unreachableDestinationRerouteTrunkGroupKeyField;

        private int invitationTimeoutField;

        private bool requireAuthenticationField;

        private string sipAuthenticationUserNameField;

        private string sipAuthenticationPasswordField;

        private string[] hostedUserIdField;

        private string trunkGroupIdentityField;

        private string otgDtgIdentityField;

        private bool allowTerminationToTrunkGroupIdentityField;

        private bool allowTerminationToDtgIdentityField;

        private bool includeTrunkGroupIdentityField;

        private bool includeDtgIdentityField;

        private bool includeTrunkGroupIdentityForNetworkCallsField;

        private bool includeOtgIdentityForNetworkCallsField;

        private bool enableNetworkAddressIdentityField;

        private bool allowUnscreenedCallsField;

        private bool allowUnscreenedEmergencyCallsField;

        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForExternalCallsPolicyField;

        private TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicyField;

        private TrunkGroupCallForwardingAlwaysAction callForwardingAlwaysActionField;

        private bool callForwardingAlwaysActionFieldSpecified;

        private string callForwardingAlwaysForwardAddressField;

        private TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKeyField;

        private string peeringDomainField;

        private bool routeToPeeringDomainField;

        private bool prefixEnabledField;

        private string prefixField;

        private bool statefulReroutingEnabledField;

        private bool sendContinuousOptionsMessageField;

        private int continuousOptionsSendingIntervalSecondsField;

        private int failureOptionsSendingIntervalSecondsField;

        private int failureThresholdCounterField;

        private int successThresholdCounterField;

        private int inviteFailureThresholdCounterField;

        private int inviteFailureThresholdWindowSecondsField;

        private TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicyField;

        private bool useSystemCallingLineAssertedIdentityPolicyField;

        private TrunkGroupPilotUserCallOptimizationPolicy pilotUserCallOptimizationPolicyField;

        private TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicyField;

        private bool useSystemCLIDSourceForScreenedCallsPolicyField;

        private TrunkGroupUserLookupPolicy userLookupPolicyField;

        private bool useSystemUserLookupPolicyField;

        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForEmergencyCallsPolicyField;

        private string pilotUserNetworkClassOfServiceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public TrunkGroupMultipleContactPilotUser pilotUser {
            get {
                return this.pilotUserField;
            }
            set {
                this.pilotUserField = value;
            }
        }
        
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        public AccessDevice accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
        
        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        public int maxIncomingCalls {
            get {
                return this.maxIncomingCallsField;
            }
            set {
                this.maxIncomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxIncomingCallsSpecified {
            get {
                return this.maxIncomingCallsFieldSpecified;
            }
            set {
                this.maxIncomingCallsFieldSpecified = value;
            }
        }
        
        public int maxOutgoingCalls {
            get {
                return this.maxOutgoingCallsField;
            }
            set {
                this.maxOutgoingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxOutgoingCallsSpecified {
            get {
                return this.maxOutgoingCallsFieldSpecified;
            }
            set {
                this.maxOutgoingCallsFieldSpecified = value;
            }
        }
        
        public bool enableBursting {
            get {
                return this.enableBurstingField;
            }
            set {
                this.enableBurstingField = value;
            }
        }
        
        public int burstingMaxActiveCalls {
            get {
                return this.burstingMaxActiveCallsField;
            }
            set {
                this.burstingMaxActiveCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxActiveCallsSpecified {
            get {
                return this.burstingMaxActiveCallsFieldSpecified;
            }
            set {
                this.burstingMaxActiveCallsFieldSpecified = value;
            }
        }
        
        public int burstingMaxIncomingCalls {
            get {
                return this.burstingMaxIncomingCallsField;
            }
            set {
                this.burstingMaxIncomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxIncomingCallsSpecified {
            get {
                return this.burstingMaxIncomingCallsFieldSpecified;
            }
            set {
                this.burstingMaxIncomingCallsFieldSpecified = value;
            }
        }
        
        public int burstingMaxOutgoingCalls {
            get {
                return this.burstingMaxOutgoingCallsField;
            }
            set {
                this.burstingMaxOutgoingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxOutgoingCallsSpecified {
            get {
                return this.burstingMaxOutgoingCallsFieldSpecified;
            }
            set {
                this.burstingMaxOutgoingCallsFieldSpecified = value;
            }
        }
        
        public TrunkGroupCapacityExceededAction capacityExceededAction {
            get {
                return this.capacityExceededActionField;
            }
            set {
                this.capacityExceededActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededActionSpecified {
            get {
                return this.capacityExceededActionFieldSpecified;
            }
            set {
                this.capacityExceededActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string capacityExceededForwardAddress {
            get {
                return this.capacityExceededForwardAddressField;
            }
            set {
                this.capacityExceededForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey capacityExceededRerouteTrunkGroupKey {
            get {
                return this.capacityExceededRerouteTrunkGroupKeyField;
            }
            set {
                this.capacityExceededRerouteTrunkGroupKeyField = value;
            }
        }
        
        public int capacityExceededTrapInitialCalls {
            get {
                return this.capacityExceededTrapInitialCallsField;
            }
            set {
                this.capacityExceededTrapInitialCallsField = value;
            }
        }
        
        public int capacityExceededTrapOffsetCalls {
            get {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        public TrunkGroupUnreachableDestinationAction unreachableDestinationAction {
            get {
                return this.unreachableDestinationActionField;
            }
            set {
                this.unreachableDestinationActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationActionSpecified {
            get {
                return this.unreachableDestinationActionFieldSpecified;
            }
            set {
                this.unreachableDestinationActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unreachableDestinationForwardAddress {
            get {
                return this.unreachableDestinationForwardAddressField;
            }
            set {
                this.unreachableDestinationForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey unreachableDestinationRerouteTrunkGroupKey {
            get {
                return this.unreachableDestinationRerouteTrunkGroupKeyField;
            }
            set {
                this.unreachableDestinationRerouteTrunkGroupKeyField = value;
            }
        }
        
        public int invitationTimeout {
            get {
                return this.invitationTimeoutField;
            }
            set {
                this.invitationTimeoutField = value;
            }
        }
        
        public bool requireAuthentication {
            get {
                return this.requireAuthenticationField;
            }
            set {
                this.requireAuthenticationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationPassword {
            get {
                return this.sipAuthenticationPasswordField;
            }
            set {
                this.sipAuthenticationPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostedUserId", DataType="token")]
        public string[] hostedUserId {
            get {
                return this.hostedUserIdField;
            }
            set {
                this.hostedUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string trunkGroupIdentity {
            get {
                return this.trunkGroupIdentityField;
            }
            set {
                this.trunkGroupIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string otgDtgIdentity {
            get {
                return this.otgDtgIdentityField;
            }
            set {
                this.otgDtgIdentityField = value;
            }
        }
        
        public bool allowTerminationToTrunkGroupIdentity {
            get {
                return this.allowTerminationToTrunkGroupIdentityField;
            }
            set {
                this.allowTerminationToTrunkGroupIdentityField = value;
            }
        }
        
        public bool allowTerminationToDtgIdentity {
            get {
                return this.allowTerminationToDtgIdentityField;
            }
            set {
                this.allowTerminationToDtgIdentityField = value;
            }
        }
        
        public bool includeTrunkGroupIdentity {
            get {
                return this.includeTrunkGroupIdentityField;
            }
            set {
                this.includeTrunkGroupIdentityField = value;
            }
        }
        
        public bool includeDtgIdentity {
            get {
                return this.includeDtgIdentityField;
            }
            set {
                this.includeDtgIdentityField = value;
            }
        }
        
        public bool includeTrunkGroupIdentityForNetworkCalls {
            get {
                return this.includeTrunkGroupIdentityForNetworkCallsField;
            }
            set {
                this.includeTrunkGroupIdentityForNetworkCallsField = value;
            }
        }
        
        public bool includeOtgIdentityForNetworkCalls {
            get {
                return this.includeOtgIdentityForNetworkCallsField;
            }
            set {
                this.includeOtgIdentityForNetworkCallsField = value;
            }
        }
        
        public bool enableNetworkAddressIdentity {
            get {
                return this.enableNetworkAddressIdentityField;
            }
            set {
                this.enableNetworkAddressIdentityField = value;
            }
        }
        
        public bool allowUnscreenedCalls {
            get {
                return this.allowUnscreenedCallsField;
            }
            set {
                this.allowUnscreenedCallsField = value;
            }
        }
        public bool allowUnscreenedEmergencyCalls {
            get {
                return this.allowUnscreenedEmergencyCallsField;
            }
            set {
                this.allowUnscreenedEmergencyCallsField = value;
            }
        }
        public TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForExternalCallsPolicy {
            get {
                return this.pilotUserCallingLineIdentityForExternalCallsPolicyField;
            }
            set {
                this.pilotUserCallingLineIdentityForExternalCallsPolicyField = value;
            }
        }
        
        public TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicy {
            get {
                return this.pilotUserChargeNumberPolicyField;
            }
            set {
                this.pilotUserChargeNumberPolicyField = value;
            }
        }
        
        public TrunkGroupCallForwardingAlwaysAction callForwardingAlwaysAction {
            get {
                return this.callForwardingAlwaysActionField;
            }
            set {
                this.callForwardingAlwaysActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callForwardingAlwaysActionSpecified {
            get {
                return this.callForwardingAlwaysActionFieldSpecified;
            }
            set {
                this.callForwardingAlwaysActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callForwardingAlwaysForwardAddress {
            get {
                return this.callForwardingAlwaysForwardAddressField;
            }
            set {
                this.callForwardingAlwaysForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKey {
            get {
                return this.callForwardingAlwaysRerouteTrunkGroupKeyField;
            }
            set {
                this.callForwardingAlwaysRerouteTrunkGroupKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string peeringDomain {
            get {
                return this.peeringDomainField;
            }
            set {
                this.peeringDomainField = value;
            }
        }
        
        public bool routeToPeeringDomain {
            get {
                return this.routeToPeeringDomainField;
            }
            set {
                this.routeToPeeringDomainField = value;
            }
        }
        
        public bool prefixEnabled {
            get {
                return this.prefixEnabledField;
            }
            set {
                this.prefixEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
        
        public bool statefulReroutingEnabled {
            get {
                return this.statefulReroutingEnabledField;
            }
            set {
                this.statefulReroutingEnabledField = value;
            }
        }
        
        public bool sendContinuousOptionsMessage {
            get {
                return this.sendContinuousOptionsMessageField;
            }
            set {
                this.sendContinuousOptionsMessageField = value;
            }
        }
        
        public int continuousOptionsSendingIntervalSeconds {
            get {
                return this.continuousOptionsSendingIntervalSecondsField;
            }
            set {
                this.continuousOptionsSendingIntervalSecondsField = value;
            }
        }
        
        public int failureOptionsSendingIntervalSeconds {
            get {
                return this.failureOptionsSendingIntervalSecondsField;
            }
            set {
                this.failureOptionsSendingIntervalSecondsField = value;
            }
        }
        
        public int failureThresholdCounter {
            get {
                return this.failureThresholdCounterField;
            }
            set {
                this.failureThresholdCounterField = value;
            }
        }
        
        public int successThresholdCounter {
            get {
                return this.successThresholdCounterField;
            }
            set {
                this.successThresholdCounterField = value;
            }
        }
        
        public int inviteFailureThresholdCounter {
            get {
                return this.inviteFailureThresholdCounterField;
            }
            set {
                this.inviteFailureThresholdCounterField = value;
            }
        }
        
        public int inviteFailureThresholdWindowSeconds {
            get {
                return this.inviteFailureThresholdWindowSecondsField;
            }
            set {
                this.inviteFailureThresholdWindowSecondsField = value;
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
        
        public bool useSystemCallingLineAssertedIdentityPolicy {
            get {
                return this.useSystemCallingLineAssertedIdentityPolicyField;
            }
            set {
                this.useSystemCallingLineAssertedIdentityPolicyField = value;
            }
        }
        
        public TrunkGroupPilotUserCallOptimizationPolicy pilotUserCallOptimizationPolicy {
            get {
                return this.pilotUserCallOptimizationPolicyField;
            }
            set {
                this.pilotUserCallOptimizationPolicyField = value;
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
        
        public bool useSystemCLIDSourceForScreenedCallsPolicy {
            get {
                return this.useSystemCLIDSourceForScreenedCallsPolicyField;
            }
            set {
                this.useSystemCLIDSourceForScreenedCallsPolicyField = value;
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
        
        public bool useSystemUserLookupPolicy {
            get {
                return this.useSystemUserLookupPolicyField;
            }
            set {
                this.useSystemUserLookupPolicyField = value;
            }
        }
        
        public TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForEmergencyCallsPolicy {
            get {
                return this.pilotUserCallingLineIdentityForEmergencyCallsPolicyField;
            }
            set {
                this.pilotUserCallingLineIdentityForEmergencyCallsPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pilotUserNetworkClassOfService {
            get {
                return this.pilotUserNetworkClassOfServiceField;
            }
            set {
                this.pilotUserNetworkClassOfServiceField = value;
            }
        }
    }
}
