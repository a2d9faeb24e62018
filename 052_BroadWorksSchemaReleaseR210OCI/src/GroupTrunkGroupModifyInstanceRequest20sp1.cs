#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupModifyInstanceRequest20sp1 : OCIRequest {
        private TrunkGroupKey trunkGroupKeyField;

        private string newNameField;

        private string pilotUserIdField;

        private DepartmentKey departmentField;

        private AccessDevice accessDeviceField;

        private int maxActiveCallsField;

        private bool maxActiveCallsFieldSpecified;

        private System.Nullable<int> maxIncomingCallsField;

        private bool maxIncomingCallsFieldSpecified;

        private System.Nullable<int> maxOutgoingCallsField;

        private bool maxOutgoingCallsFieldSpecified;

        private bool enableBurstingField;

        private bool enableBurstingFieldSpecified;

        private System.Nullable<int> burstingMaxActiveCallsField;

        private bool burstingMaxActiveCallsFieldSpecified;

        private System.Nullable<int> burstingMaxIncomingCallsField;

        private bool burstingMaxIncomingCallsFieldSpecified;

        private System.Nullable<int> burstingMaxOutgoingCallsField;

        private bool burstingMaxOutgoingCallsFieldSpecified;

        private System.Nullable<TrunkGroupCapacityExceededAction> capacityExceededActionField;

        private bool capacityExceededActionFieldSpecified;

        private string capacityExceededForwardAddressField;

        private TrunkGroupKey capacityExceededRerouteTrunkGroupKeyField;

        private int capacityExceededTrapInitialCallsField;

        private bool capacityExceededTrapInitialCallsFieldSpecified;

        private int capacityExceededTrapOffsetCallsField;

        private bool capacityExceededTrapOffsetCallsFieldSpecified;

        private System.Nullable<TrunkGroupUnreachableDestinationAction> unreachableDestinationActionField;

        private bool unreachableDestinationActionFieldSpecified;

        private string unreachableDestinationForwardAddressField;

        private TrunkGroupKey unreachableDestinationRerouteTrunkGroupKeyField;

        private int invitationTimeoutField;

        private bool invitationTimeoutFieldSpecified;

        private bool requireAuthenticationField;

        private bool requireAuthenticationFieldSpecified;

        private string sipAuthenticationUserNameField;

        private string sipAuthenticationPasswordField;

        private string[] hostedUserIdListField;

        private string trunkGroupIdentityField;

        private string otgDtgIdentityField;

        private bool allowTerminationToTrunkGroupIdentityField;

        private bool allowTerminationToTrunkGroupIdentityFieldSpecified;

        private bool allowTerminationToDtgIdentityField;

        private bool allowTerminationToDtgIdentityFieldSpecified;

        private bool includeTrunkGroupIdentityField;

        private bool includeTrunkGroupIdentityFieldSpecified;

        private bool includeDtgIdentityField;

        private bool includeDtgIdentityFieldSpecified;

        private bool includeTrunkGroupIdentityForNetworkCallsField;

        private bool includeTrunkGroupIdentityForNetworkCallsFieldSpecified;

        private bool includeOtgIdentityForNetworkCallsField;

        private bool includeOtgIdentityForNetworkCallsFieldSpecified;

        private bool enableNetworkAddressIdentityField;

        private bool enableNetworkAddressIdentityFieldSpecified;

        private bool allowUnscreenedCallsField;

        private bool allowUnscreenedCallsFieldSpecified;

        private bool allowUnscreenedEmergencyCallsField;

        private bool allowUnscreenedEmergencyCallsFieldSpecified;

        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForExternalCallsPolicyField;

        private bool pilotUserCallingLineIdentityForExternalCallsPolicyFieldSpecified;

        private TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicyField;

        private bool pilotUserChargeNumberPolicyFieldSpecified;

        private System.Nullable<TrunkGroupCallForwardingAlwaysAction> callForwardingAlwaysActionField;

        private bool callForwardingAlwaysActionFieldSpecified;

        private string callForwardingAlwaysForwardAddressField;

        private TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKeyField;

        private string peeringDomainField;

        private bool routeToPeeringDomainField;

        private bool routeToPeeringDomainFieldSpecified;

        private bool prefixEnabledField;

        private bool prefixEnabledFieldSpecified;

        private string prefixField;

        private bool statefulReroutingEnabledField;

        private bool statefulReroutingEnabledFieldSpecified;

        private bool sendContinuousOptionsMessageField;

        private bool sendContinuousOptionsMessageFieldSpecified;

        private int continuousOptionsSendingIntervalSecondsField;

        private bool continuousOptionsSendingIntervalSecondsFieldSpecified;

        private int failureOptionsSendingIntervalSecondsField;

        private bool failureOptionsSendingIntervalSecondsFieldSpecified;

        private int failureThresholdCounterField;

        private bool failureThresholdCounterFieldSpecified;

        private int successThresholdCounterField;

        private bool successThresholdCounterFieldSpecified;

        private int inviteFailureThresholdCounterField;

        private bool inviteFailureThresholdCounterFieldSpecified;

        private int inviteFailureThresholdWindowSecondsField;

        private bool inviteFailureThresholdWindowSecondsFieldSpecified;

        private TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicyField;

        private bool pilotUserCallingLineAssertedIdentityPolicyFieldSpecified;

        private bool useSystemCallingLineAssertedIdentityPolicyField;

        private bool useSystemCallingLineAssertedIdentityPolicyFieldSpecified;

        private TrunkGroupPilotUserCallOptimizationPolicy pilotUserCallOptimizationPolicyField;

        private bool pilotUserCallOptimizationPolicyFieldSpecified;

        private TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicyField;

        private bool clidSourceForScreenedCallsPolicyFieldSpecified;

        private bool useSystemCLIDSourceForScreenedCallsPolicyField;

        private bool useSystemCLIDSourceForScreenedCallsPolicyFieldSpecified;

        private TrunkGroupUserLookupPolicy userLookupPolicyField;

        private bool userLookupPolicyFieldSpecified;

        private bool useSystemUserLookupPolicyField;

        private bool useSystemUserLookupPolicyFieldSpecified;

        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForEmergencyCallsPolicyField;

        private bool pilotUserCallingLineIdentityForEmergencyCallsPolicyFieldSpecified;

        private TrunkGroupImplicitRegistrationSetSupportPolicy implicitRegistrationSetSupportPolicyField;

        private bool implicitRegistrationSetSupportPolicyFieldSpecified;

        private bool useSystemImplicitRegistrationSetSupportPolicyField;

        private bool useSystemImplicitRegistrationSetSupportPolicyFieldSpecified;

        private TrunkGroupSIPIdentityForPilotAndProxyTrunkModesPolicy sipIdentityForPilotAndProxyTrunkModesPolicyField;

        private bool sipIdentityForPilotAndProxyTrunkModesPolicyFieldSpecified;

        private bool useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyField;

        private bool useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyFieldSpecified;

        private bool useSystemSupportConnectedIdentityPolicyField;

        private bool useSystemSupportConnectedIdentityPolicyFieldSpecified;

        private TrunkGroupSupportConnectedIdentityPolicy supportConnectedIdentityPolicyField;

        private bool supportConnectedIdentityPolicyFieldSpecified;

        private bool useSystemOptionsMessageResponseStatusCodesField;

        private bool useSystemOptionsMessageResponseStatusCodesFieldSpecified;

        private string[] deleteOptionsMessageResponseStatusCodeField;

        public TrunkGroupKey trunkGroupKey {
            get {
                return this.trunkGroupKeyField;
            }
            set {
                this.trunkGroupKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string pilotUserId {
            get {
                return this.pilotUserIdField;
            }
            set {
                this.pilotUserIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsSpecified {
            get {
                return this.maxActiveCallsFieldSpecified;
            }
            set {
                this.maxActiveCallsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> maxIncomingCalls {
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> maxOutgoingCalls {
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableBurstingSpecified {
            get {
                return this.enableBurstingFieldSpecified;
            }
            set {
                this.enableBurstingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> burstingMaxActiveCalls {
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> burstingMaxIncomingCalls {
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> burstingMaxOutgoingCalls {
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TrunkGroupCapacityExceededAction> capacityExceededAction {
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string capacityExceededForwardAddress {
            get {
                return this.capacityExceededForwardAddressField;
            }
            set {
                this.capacityExceededForwardAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapInitialCallsSpecified {
            get {
                return this.capacityExceededTrapInitialCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapInitialCallsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapOffsetCallsSpecified {
            get {
                return this.capacityExceededTrapOffsetCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapOffsetCallsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TrunkGroupUnreachableDestinationAction> unreachableDestinationAction {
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string unreachableDestinationForwardAddress {
            get {
                return this.unreachableDestinationForwardAddressField;
            }
            set {
                this.unreachableDestinationForwardAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invitationTimeoutSpecified {
            get {
                return this.invitationTimeoutFieldSpecified;
            }
            set {
                this.invitationTimeoutFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requireAuthenticationSpecified {
            get {
                return this.requireAuthenticationFieldSpecified;
            }
            set {
                this.requireAuthenticationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string sipAuthenticationPassword {
            get {
                return this.sipAuthenticationPasswordField;
            }
            set {
                this.sipAuthenticationPasswordField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] hostedUserIdList {
            get {
                return this.hostedUserIdListField;
            }
            set {
                this.hostedUserIdListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string trunkGroupIdentity {
            get {
                return this.trunkGroupIdentityField;
            }
            set {
                this.trunkGroupIdentityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowTerminationToTrunkGroupIdentitySpecified {
            get {
                return this.allowTerminationToTrunkGroupIdentityFieldSpecified;
            }
            set {
                this.allowTerminationToTrunkGroupIdentityFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowTerminationToDtgIdentitySpecified {
            get {
                return this.allowTerminationToDtgIdentityFieldSpecified;
            }
            set {
                this.allowTerminationToDtgIdentityFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeTrunkGroupIdentitySpecified {
            get {
                return this.includeTrunkGroupIdentityFieldSpecified;
            }
            set {
                this.includeTrunkGroupIdentityFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeDtgIdentitySpecified {
            get {
                return this.includeDtgIdentityFieldSpecified;
            }
            set {
                this.includeDtgIdentityFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeTrunkGroupIdentityForNetworkCallsSpecified {
            get {
                return this.includeTrunkGroupIdentityForNetworkCallsFieldSpecified;
            }
            set {
                this.includeTrunkGroupIdentityForNetworkCallsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeOtgIdentityForNetworkCallsSpecified {
            get {
                return this.includeOtgIdentityForNetworkCallsFieldSpecified;
            }
            set {
                this.includeOtgIdentityForNetworkCallsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNetworkAddressIdentitySpecified {
            get {
                return this.enableNetworkAddressIdentityFieldSpecified;
            }
            set {
                this.enableNetworkAddressIdentityFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowUnscreenedCallsSpecified {
            get {
                return this.allowUnscreenedCallsFieldSpecified;
            }
            set {
                this.allowUnscreenedCallsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowUnscreenedEmergencyCallsSpecified {
            get {
                return this.allowUnscreenedEmergencyCallsFieldSpecified;
            }
            set {
                this.allowUnscreenedEmergencyCallsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pilotUserCallingLineIdentityForExternalCallsPolicySpecified {
            get {
                return this.pilotUserCallingLineIdentityForExternalCallsPolicyFieldSpecified;
            }
            set {
                this.pilotUserCallingLineIdentityForExternalCallsPolicyFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pilotUserChargeNumberPolicySpecified {
            get {
                return this.pilotUserChargeNumberPolicyFieldSpecified;
            }
            set {
                this.pilotUserChargeNumberPolicyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TrunkGroupCallForwardingAlwaysAction> callForwardingAlwaysAction {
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string callForwardingAlwaysForwardAddress {
            get {
                return this.callForwardingAlwaysForwardAddressField;
            }
            set {
                this.callForwardingAlwaysForwardAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKey {
            get {
                return this.callForwardingAlwaysRerouteTrunkGroupKeyField;
            }
            set {
                this.callForwardingAlwaysRerouteTrunkGroupKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeToPeeringDomainSpecified {
            get {
                return this.routeToPeeringDomainFieldSpecified;
            }
            set {
                this.routeToPeeringDomainFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prefixEnabledSpecified {
            get {
                return this.prefixEnabledFieldSpecified;
            }
            set {
                this.prefixEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statefulReroutingEnabledSpecified {
            get {
                return this.statefulReroutingEnabledFieldSpecified;
            }
            set {
                this.statefulReroutingEnabledFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendContinuousOptionsMessageSpecified {
            get {
                return this.sendContinuousOptionsMessageFieldSpecified;
            }
            set {
                this.sendContinuousOptionsMessageFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuousOptionsSendingIntervalSecondsSpecified {
            get {
                return this.continuousOptionsSendingIntervalSecondsFieldSpecified;
            }
            set {
                this.continuousOptionsSendingIntervalSecondsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failureOptionsSendingIntervalSecondsSpecified {
            get {
                return this.failureOptionsSendingIntervalSecondsFieldSpecified;
            }
            set {
                this.failureOptionsSendingIntervalSecondsFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failureThresholdCounterSpecified {
            get {
                return this.failureThresholdCounterFieldSpecified;
            }
            set {
                this.failureThresholdCounterFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool successThresholdCounterSpecified {
            get {
                return this.successThresholdCounterFieldSpecified;
            }
            set {
                this.successThresholdCounterFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inviteFailureThresholdCounterSpecified {
            get {
                return this.inviteFailureThresholdCounterFieldSpecified;
            }
            set {
                this.inviteFailureThresholdCounterFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inviteFailureThresholdWindowSecondsSpecified {
            get {
                return this.inviteFailureThresholdWindowSecondsFieldSpecified;
            }
            set {
                this.inviteFailureThresholdWindowSecondsFieldSpecified = value;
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

        public bool useSystemCallingLineAssertedIdentityPolicy {
            get {
                return this.useSystemCallingLineAssertedIdentityPolicyField;
            }
            set {
                this.useSystemCallingLineAssertedIdentityPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemCallingLineAssertedIdentityPolicySpecified {
            get {
                return this.useSystemCallingLineAssertedIdentityPolicyFieldSpecified;
            }
            set {
                this.useSystemCallingLineAssertedIdentityPolicyFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pilotUserCallOptimizationPolicySpecified {
            get {
                return this.pilotUserCallOptimizationPolicyFieldSpecified;
            }
            set {
                this.pilotUserCallOptimizationPolicyFieldSpecified = value;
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

        public bool useSystemCLIDSourceForScreenedCallsPolicy {
            get {
                return this.useSystemCLIDSourceForScreenedCallsPolicyField;
            }
            set {
                this.useSystemCLIDSourceForScreenedCallsPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemCLIDSourceForScreenedCallsPolicySpecified {
            get {
                return this.useSystemCLIDSourceForScreenedCallsPolicyFieldSpecified;
            }
            set {
                this.useSystemCLIDSourceForScreenedCallsPolicyFieldSpecified = value;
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

        public bool useSystemUserLookupPolicy {
            get {
                return this.useSystemUserLookupPolicyField;
            }
            set {
                this.useSystemUserLookupPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemUserLookupPolicySpecified {
            get {
                return this.useSystemUserLookupPolicyFieldSpecified;
            }
            set {
                this.useSystemUserLookupPolicyFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pilotUserCallingLineIdentityForEmergencyCallsPolicySpecified {
            get {
                return this.pilotUserCallingLineIdentityForEmergencyCallsPolicyFieldSpecified;
            }
            set {
                this.pilotUserCallingLineIdentityForEmergencyCallsPolicyFieldSpecified = value;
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

        public bool useSystemImplicitRegistrationSetSupportPolicy {
            get {
                return this.useSystemImplicitRegistrationSetSupportPolicyField;
            }
            set {
                this.useSystemImplicitRegistrationSetSupportPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemImplicitRegistrationSetSupportPolicySpecified {
            get {
                return this.useSystemImplicitRegistrationSetSupportPolicyFieldSpecified;
            }
            set {
                this.useSystemImplicitRegistrationSetSupportPolicyFieldSpecified = value;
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

        public bool useSystemSIPIdentityForPilotAndProxyTrunkModesPolicy {
            get {
                return this.useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyField;
            }
            set {
                this.useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemSIPIdentityForPilotAndProxyTrunkModesPolicySpecified {
            get {
                return this.useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyFieldSpecified;
            }
            set {
                this.useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyFieldSpecified = value;
            }
        }

        public bool useSystemSupportConnectedIdentityPolicy {
            get {
                return this.useSystemSupportConnectedIdentityPolicyField;
            }
            set {
                this.useSystemSupportConnectedIdentityPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemSupportConnectedIdentityPolicySpecified {
            get {
                return this.useSystemSupportConnectedIdentityPolicyFieldSpecified;
            }
            set {
                this.useSystemSupportConnectedIdentityPolicyFieldSpecified = value;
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

        public bool useSystemOptionsMessageResponseStatusCodes {
            get {
                return this.useSystemOptionsMessageResponseStatusCodesField;
            }
            set {
                this.useSystemOptionsMessageResponseStatusCodesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemOptionsMessageResponseStatusCodesSpecified {
            get {
                return this.useSystemOptionsMessageResponseStatusCodesFieldSpecified;
            }
            set {
                this.useSystemOptionsMessageResponseStatusCodesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("deleteOptionsMessageResponseStatusCode", DataType="token")]
        public string[] deleteOptionsMessageResponseStatusCode {
            get {
                return this.deleteOptionsMessageResponseStatusCodeField;
            }
            set {
                this.deleteOptionsMessageResponseStatusCodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
