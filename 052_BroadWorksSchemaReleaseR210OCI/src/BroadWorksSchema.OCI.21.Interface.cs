namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupAddInstanceRequest21 : OCIRequest {
        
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
        
        private TrunkGroupImplicitRegistrationSetSupportPolicy implicitRegistrationSetSupportPolicyField;
        
        private bool useSystemImplicitRegistrationSetSupportPolicyField;
        
        private TrunkGroupSIPIdentityForPilotAndProxyTrunkModesPolicy sipIdentityForPilotAndProxyTrunkModesPolicyField;
        
        private bool useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyField;
        
        private bool useSystemSupportConnectedIdentityPolicyField;
        
        private TrunkGroupSupportConnectedIdentityPolicy supportConnectedIdentityPolicyField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return serviceProviderIdField;
            }
            set {
                serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return groupIdField;
            }
            set {
                groupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return nameField;
            }
            set {
                nameField = value;
            }
        }
        
        public TrunkGroupMultipleContactPilotUser pilotUser {
            get {
                return pilotUserField;
            }
            set {
                pilotUserField = value;
            }
        }
        
        public DepartmentKey department {
            get {
                return departmentField;
            }
            set {
                departmentField = value;
            }
        }
        
        public AccessDevice accessDevice {
            get {
                return accessDeviceField;
            }
            set {
                accessDeviceField = value;
            }
        }
        
        public int maxActiveCalls {
            get {
                return maxActiveCallsField;
            }
            set {
                maxActiveCallsField = value;
            }
        }
        
        public int maxIncomingCalls {
            get {
                return maxIncomingCallsField;
            }
            set {
                maxIncomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxIncomingCallsSpecified {
            get {
                return maxIncomingCallsFieldSpecified;
            }
            set {
                maxIncomingCallsFieldSpecified = value;
            }
        }
        
        public int maxOutgoingCalls {
            get {
                return maxOutgoingCallsField;
            }
            set {
                maxOutgoingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxOutgoingCallsSpecified {
            get {
                return maxOutgoingCallsFieldSpecified;
            }
            set {
                maxOutgoingCallsFieldSpecified = value;
            }
        }
        
        public bool enableBursting {
            get {
                return enableBurstingField;
            }
            set {
                enableBurstingField = value;
            }
        }
        
        public int burstingMaxActiveCalls {
            get {
                return burstingMaxActiveCallsField;
            }
            set {
                burstingMaxActiveCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxActiveCallsSpecified {
            get {
                return burstingMaxActiveCallsFieldSpecified;
            }
            set {
                burstingMaxActiveCallsFieldSpecified = value;
            }
        }
        
        public int burstingMaxIncomingCalls {
            get {
                return burstingMaxIncomingCallsField;
            }
            set {
                burstingMaxIncomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxIncomingCallsSpecified {
            get {
                return burstingMaxIncomingCallsFieldSpecified;
            }
            set {
                burstingMaxIncomingCallsFieldSpecified = value;
            }
        }
        
        public int burstingMaxOutgoingCalls {
            get {
                return burstingMaxOutgoingCallsField;
            }
            set {
                burstingMaxOutgoingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxOutgoingCallsSpecified {
            get {
                return burstingMaxOutgoingCallsFieldSpecified;
            }
            set {
                burstingMaxOutgoingCallsFieldSpecified = value;
            }
        }
        
        public TrunkGroupCapacityExceededAction capacityExceededAction {
            get {
                return capacityExceededActionField;
            }
            set {
                capacityExceededActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededActionSpecified {
            get {
                return capacityExceededActionFieldSpecified;
            }
            set {
                capacityExceededActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string capacityExceededForwardAddress {
            get {
                return capacityExceededForwardAddressField;
            }
            set {
                capacityExceededForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey capacityExceededRerouteTrunkGroupKey {
            get {
                return capacityExceededRerouteTrunkGroupKeyField;
            }
            set {
                capacityExceededRerouteTrunkGroupKeyField = value;
            }
        }
        
        public int capacityExceededTrapInitialCalls {
            get {
                return capacityExceededTrapInitialCallsField;
            }
            set {
                capacityExceededTrapInitialCallsField = value;
            }
        }
        
        public int capacityExceededTrapOffsetCalls {
            get {
                return capacityExceededTrapOffsetCallsField;
            }
            set {
                capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        public TrunkGroupUnreachableDestinationAction unreachableDestinationAction {
            get {
                return unreachableDestinationActionField;
            }
            set {
                unreachableDestinationActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationActionSpecified {
            get {
                return unreachableDestinationActionFieldSpecified;
            }
            set {
                unreachableDestinationActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unreachableDestinationForwardAddress {
            get {
                return unreachableDestinationForwardAddressField;
            }
            set {
                unreachableDestinationForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey unreachableDestinationRerouteTrunkGroupKey {
            get {
                return unreachableDestinationRerouteTrunkGroupKeyField;
            }
            set {
                unreachableDestinationRerouteTrunkGroupKeyField = value;
            }
        }
        
        public int invitationTimeout {
            get {
                return invitationTimeoutField;
            }
            set {
                invitationTimeoutField = value;
            }
        }
        
        public bool requireAuthentication {
            get {
                return requireAuthenticationField;
            }
            set {
                requireAuthenticationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationUserName {
            get {
                return sipAuthenticationUserNameField;
            }
            set {
                sipAuthenticationUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationPassword {
            get {
                return sipAuthenticationPasswordField;
            }
            set {
                sipAuthenticationPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostedUserId", DataType="token")]
        public string[] hostedUserId {
            get {
                return hostedUserIdField;
            }
            set {
                hostedUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string trunkGroupIdentity {
            get {
                return trunkGroupIdentityField;
            }
            set {
                trunkGroupIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string otgDtgIdentity {
            get {
                return otgDtgIdentityField;
            }
            set {
                otgDtgIdentityField = value;
            }
        }
        
        public bool allowTerminationToTrunkGroupIdentity {
            get {
                return allowTerminationToTrunkGroupIdentityField;
            }
            set {
                allowTerminationToTrunkGroupIdentityField = value;
            }
        }
        
        public bool allowTerminationToDtgIdentity {
            get {
                return allowTerminationToDtgIdentityField;
            }
            set {
                allowTerminationToDtgIdentityField = value;
            }
        }
        
        public bool includeTrunkGroupIdentity {
            get {
                return includeTrunkGroupIdentityField;
            }
            set {
                includeTrunkGroupIdentityField = value;
            }
        }
        
        public bool includeDtgIdentity {
            get {
                return includeDtgIdentityField;
            }
            set {
                includeDtgIdentityField = value;
            }
        }
        
        public bool includeTrunkGroupIdentityForNetworkCalls {
            get {
                return includeTrunkGroupIdentityForNetworkCallsField;
            }
            set {
                includeTrunkGroupIdentityForNetworkCallsField = value;
            }
        }
        
        public bool includeOtgIdentityForNetworkCalls {
            get {
                return includeOtgIdentityForNetworkCallsField;
            }
            set {
                includeOtgIdentityForNetworkCallsField = value;
            }
        }
        
        public bool enableNetworkAddressIdentity {
            get {
                return enableNetworkAddressIdentityField;
            }
            set {
                enableNetworkAddressIdentityField = value;
            }
        }
        
        public bool allowUnscreenedCalls {
            get {
                return allowUnscreenedCallsField;
            }
            set {
                allowUnscreenedCallsField = value;
            }
        }
        
        public bool allowUnscreenedEmergencyCalls {
            get {
                return allowUnscreenedEmergencyCallsField;
            }
            set {
                allowUnscreenedEmergencyCallsField = value;
            }
        }
        
        public TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForExternalCallsPolicy {
            get {
                return pilotUserCallingLineIdentityForExternalCallsPolicyField;
            }
            set {
                pilotUserCallingLineIdentityForExternalCallsPolicyField = value;
            }
        }
        
        public TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicy {
            get {
                return pilotUserChargeNumberPolicyField;
            }
            set {
                pilotUserChargeNumberPolicyField = value;
            }
        }
        
        public TrunkGroupCallForwardingAlwaysAction callForwardingAlwaysAction {
            get {
                return callForwardingAlwaysActionField;
            }
            set {
                callForwardingAlwaysActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callForwardingAlwaysActionSpecified {
            get {
                return callForwardingAlwaysActionFieldSpecified;
            }
            set {
                callForwardingAlwaysActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callForwardingAlwaysForwardAddress {
            get {
                return callForwardingAlwaysForwardAddressField;
            }
            set {
                callForwardingAlwaysForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKey {
            get {
                return callForwardingAlwaysRerouteTrunkGroupKeyField;
            }
            set {
                callForwardingAlwaysRerouteTrunkGroupKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string peeringDomain {
            get {
                return peeringDomainField;
            }
            set {
                peeringDomainField = value;
            }
        }
        
        public bool routeToPeeringDomain {
            get {
                return routeToPeeringDomainField;
            }
            set {
                routeToPeeringDomainField = value;
            }
        }
        
        public bool prefixEnabled {
            get {
                return prefixEnabledField;
            }
            set {
                prefixEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefix {
            get {
                return prefixField;
            }
            set {
                prefixField = value;
            }
        }
        
        public bool statefulReroutingEnabled {
            get {
                return statefulReroutingEnabledField;
            }
            set {
                statefulReroutingEnabledField = value;
            }
        }
        
        public bool sendContinuousOptionsMessage {
            get {
                return sendContinuousOptionsMessageField;
            }
            set {
                sendContinuousOptionsMessageField = value;
            }
        }
        
        public int continuousOptionsSendingIntervalSeconds {
            get {
                return continuousOptionsSendingIntervalSecondsField;
            }
            set {
                continuousOptionsSendingIntervalSecondsField = value;
            }
        }
        
        public int failureOptionsSendingIntervalSeconds {
            get {
                return failureOptionsSendingIntervalSecondsField;
            }
            set {
                failureOptionsSendingIntervalSecondsField = value;
            }
        }
        
        public int failureThresholdCounter {
            get {
                return failureThresholdCounterField;
            }
            set {
                failureThresholdCounterField = value;
            }
        }
        
        public int successThresholdCounter {
            get {
                return successThresholdCounterField;
            }
            set {
                successThresholdCounterField = value;
            }
        }
        
        public int inviteFailureThresholdCounter {
            get {
                return inviteFailureThresholdCounterField;
            }
            set {
                inviteFailureThresholdCounterField = value;
            }
        }
        
        public int inviteFailureThresholdWindowSeconds {
            get {
                return inviteFailureThresholdWindowSecondsField;
            }
            set {
                inviteFailureThresholdWindowSecondsField = value;
            }
        }
        
        public TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicy {
            get {
                return pilotUserCallingLineAssertedIdentityPolicyField;
            }
            set {
                pilotUserCallingLineAssertedIdentityPolicyField = value;
            }
        }
        
        public bool useSystemCallingLineAssertedIdentityPolicy {
            get {
                return useSystemCallingLineAssertedIdentityPolicyField;
            }
            set {
                useSystemCallingLineAssertedIdentityPolicyField = value;
            }
        }
        
        public TrunkGroupPilotUserCallOptimizationPolicy pilotUserCallOptimizationPolicy {
            get {
                return pilotUserCallOptimizationPolicyField;
            }
            set {
                pilotUserCallOptimizationPolicyField = value;
            }
        }
        
        public TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicy {
            get {
                return clidSourceForScreenedCallsPolicyField;
            }
            set {
                clidSourceForScreenedCallsPolicyField = value;
            }
        }
        
        public bool useSystemCLIDSourceForScreenedCallsPolicy {
            get {
                return useSystemCLIDSourceForScreenedCallsPolicyField;
            }
            set {
                useSystemCLIDSourceForScreenedCallsPolicyField = value;
            }
        }
        
        public TrunkGroupUserLookupPolicy userLookupPolicy {
            get {
                return userLookupPolicyField;
            }
            set {
                userLookupPolicyField = value;
            }
        }
        
        public bool useSystemUserLookupPolicy {
            get {
                return useSystemUserLookupPolicyField;
            }
            set {
                useSystemUserLookupPolicyField = value;
            }
        }
        
        public TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForEmergencyCallsPolicy {
            get {
                return pilotUserCallingLineIdentityForEmergencyCallsPolicyField;
            }
            set {
                pilotUserCallingLineIdentityForEmergencyCallsPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pilotUserNetworkClassOfService {
            get {
                return pilotUserNetworkClassOfServiceField;
            }
            set {
                pilotUserNetworkClassOfServiceField = value;
            }
        }
        
        public TrunkGroupImplicitRegistrationSetSupportPolicy implicitRegistrationSetSupportPolicy {
            get {
                return implicitRegistrationSetSupportPolicyField;
            }
            set {
                implicitRegistrationSetSupportPolicyField = value;
            }
        }
        
        public bool useSystemImplicitRegistrationSetSupportPolicy {
            get {
                return useSystemImplicitRegistrationSetSupportPolicyField;
            }
            set {
                useSystemImplicitRegistrationSetSupportPolicyField = value;
            }
        }
        
        public TrunkGroupSIPIdentityForPilotAndProxyTrunkModesPolicy sipIdentityForPilotAndProxyTrunkModesPolicy {
            get {
                return sipIdentityForPilotAndProxyTrunkModesPolicyField;
            }
            set {
                sipIdentityForPilotAndProxyTrunkModesPolicyField = value;
            }
        }
        
        public bool useSystemSIPIdentityForPilotAndProxyTrunkModesPolicy {
            get {
                return useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyField;
            }
            set {
                useSystemSIPIdentityForPilotAndProxyTrunkModesPolicyField = value;
            }
        }
        
        public bool useSystemSupportConnectedIdentityPolicy {
            get {
                return useSystemSupportConnectedIdentityPolicyField;
            }
            set {
                useSystemSupportConnectedIdentityPolicyField = value;
            }
        }
        
        public TrunkGroupSupportConnectedIdentityPolicy supportConnectedIdentityPolicy {
            get {
                return supportConnectedIdentityPolicyField;
            }
            set {
                supportConnectedIdentityPolicyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupEnterpriseTrunkGetRequest21 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string enterpriseTrunkNameField;
        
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
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupEnterpriseTrunkForceAssignUserListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string enterpriseTrunkNameField;
        
        private string[] userIdField;
        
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
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userId", DataType="token")]
        public string[] userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupEnterpriseTrunkAddRequest21 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string enterpriseTrunkNameField;
        
        private int maximumRerouteAttemptsField;
        
        private EnterpriseTrunkRouteExhaustionAction routeExhaustionActionField;
        
        private string routeExhaustionForwardAddressField;
        
        private object itemField;
        
        private bool enableCapacityManagementField;
        
        private int maxActiveCallsField;
        
        private bool maxActiveCallsFieldSpecified;
        
        private int capacityExceededTrapInitialCallsField;
        
        private bool capacityExceededTrapInitialCallsFieldSpecified;
        
        private int capacityExceededTrapOffsetCallsField;
        
        private bool capacityExceededTrapOffsetCallsFieldSpecified;
        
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
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
        
        public int maximumRerouteAttempts {
            get {
                return this.maximumRerouteAttemptsField;
            }
            set {
                this.maximumRerouteAttemptsField = value;
            }
        }
        
        public EnterpriseTrunkRouteExhaustionAction routeExhaustionAction {
            get {
                return this.routeExhaustionActionField;
            }
            set {
                this.routeExhaustionActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string routeExhaustionForwardAddress {
            get {
                return this.routeExhaustionForwardAddressField;
            }
            set {
                this.routeExhaustionForwardAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("orderedRouting", typeof(GroupEnterpriseTrunkAddRequest21OrderedRouting))]
        [System.Xml.Serialization.XmlElementAttribute("priorityWeightedRouting", typeof(GroupEnterpriseTrunkAddRequest21PriorityWeightedRouting))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public bool enableCapacityManagement {
            get {
                return this.enableCapacityManagementField;
            }
            set {
                this.enableCapacityManagementField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseEnterpriseTrunkGetRequest21 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string enterpriseTrunkNameField;
        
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
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
    }
}
