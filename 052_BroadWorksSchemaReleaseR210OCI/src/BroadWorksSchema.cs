namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupGetInstanceResponse19sp1V2 : OCIDataResponse {
        
        private string pilotUserIdField;
        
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
        
        private OCITable hostedUserTableField;
        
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
        
        private TrunkGroupState trunkGroupStateField;
        
        private TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicyField;
        
        private bool useSystemCallingLineAssertedIdentityPolicyField;
        
        private int totalActiveIncomingCallsField;
        
        private int totalActiveOutgoingCallsField;
        
        private TrunkGroupPilotUserCallOptimizationPolicy pilotUserCallOptimizationPolicyField;
        
        private TrunkGroupCLIDSourceForScreenedCallsPolicy clidSourceForScreenedCallsPolicyField;
        
        private bool useSystemCLIDSourceForScreenedCallsPolicyField;
        
        private TrunkGroupUserLookupPolicy userLookupPolicyField;
        
        private bool useSystemUserLookupPolicyField;
        
        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityForEmergencyCallsPolicyField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pilotUserId {
            get {
                return this.pilotUserIdField;
            }
            set {
                this.pilotUserIdField = value;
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
        
        public OCITable hostedUserTable {
            get {
                return this.hostedUserTableField;
            }
            set {
                this.hostedUserTableField = value;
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
        
        public TrunkGroupState trunkGroupState {
            get {
                return this.trunkGroupStateField;
            }
            set {
                this.trunkGroupStateField = value;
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
        
        public int totalActiveIncomingCalls {
            get {
                return this.totalActiveIncomingCallsField;
            }
            set {
                this.totalActiveIncomingCallsField = value;
            }
        }
        
        public int totalActiveOutgoingCalls {
            get {
                return this.totalActiveOutgoingCallsField;
            }
            set {
                this.totalActiveOutgoingCallsField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMusicOnHoldGetInstanceResponse20 : OCIDataResponse {
        
        private string serviceUserIdField;
        
        private bool isActiveDuringCallHoldField;
        
        private bool isActiveDuringCallParkField;

        private bool isActiveDuringBusyCampOnField;

        private bool enableVideoField;
        
        private MusicOnHoldSourceRead20 sourceField;
        
        private bool useAlternateSourceForInternalCallsField;
        
        private MusicOnHoldSourceRead20 internalSourceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public bool isActiveDuringCallHold {
            get {
                return this.isActiveDuringCallHoldField;
            }
            set {
                this.isActiveDuringCallHoldField = value;
            }
        }
        
        public bool isActiveDuringCallPark {
            get {
                return this.isActiveDuringCallParkField;
            }
            set {
                this.isActiveDuringCallParkField = value;
            }
        }

        public bool isActiveDuringBusyCampOn
        {
            get
            {
                return this.isActiveDuringBusyCampOnField;
            }
            set
            {
                this.isActiveDuringBusyCampOnField = value;
            }
        }

        public bool enableVideo
        {
            get
            {
                return this.enableVideoField;
            }
            set
            {
                this.enableVideoField = value;
            }
        }
        
        public MusicOnHoldSourceRead20 source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public bool useAlternateSourceForInternalCalls {
            get {
                return this.useAlternateSourceForInternalCallsField;
            }
            set {
                this.useAlternateSourceForInternalCallsField = value;
            }
        }
        
        public MusicOnHoldSourceRead20 internalSource {
            get {
                return this.internalSourceField;
            }
            set {
                this.internalSourceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupFeatureAccessCodeGetResponse20 : OCIDataResponse {
        
        private GroupFeatureAccessCodeLevel useFeatureAccessCodeLevelField;
        
        private FeatureAccessCodeEntry[] featureAccessCodeField;
        
        public GroupFeatureAccessCodeLevel useFeatureAccessCodeLevel {
            get {
                return this.useFeatureAccessCodeLevelField;
            }
            set {
                this.useFeatureAccessCodeLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("featureAccessCode")]
        public FeatureAccessCodeEntry[] featureAccessCode {
            get {
                return this.featureAccessCodeField;
            }
            set {
                this.featureAccessCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupEnhancedCallLogsGetListResponse20sp1 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private ExtendedMixedCallLogsEntry20sp1[] extendedCallLogField;
        
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry20sp1[] extendedCallLog {
            get {
                return this.extendedCallLogField;
            }
            set {
                this.extendedCallLogField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupEnhancedCallLogsGetListResponse20 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private ExtendedMixedCallLogsEntry20[] extendedCallLogField;
        
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry20[] extendedCallLog {
            get {
                return this.extendedCallLogField;
            }
            set {
                this.extendedCallLogField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseEnhancedCallLogsGetListResponse20sp1 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private ExtendedMixedCallLogsEntry20sp1[] extendedCallLogField;
        
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry20sp1[] extendedCallLog {
            get {
                return this.extendedCallLogField;
            }
            set {
                this.extendedCallLogField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseEnhancedCallLogsGetListResponse20 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private ExtendedMixedCallLogsEntry20[] extendedCallLogField;
        
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry20[] extendedCallLog {
            get {
                return this.extendedCallLogField;
            }
            set {
                this.extendedCallLogField = value;
            }
        }
    }
}
