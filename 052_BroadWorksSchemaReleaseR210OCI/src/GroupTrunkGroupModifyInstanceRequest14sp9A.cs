namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupModifyInstanceRequest14sp9A : OCIRequest {
        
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
        
        private int unreachableDestinationTrapInitialCallsField;
        
        private bool unreachableDestinationTrapInitialCallsFieldSpecified;
        
        private int unreachableDestinationTrapOffsetCallsField;
        
        private bool unreachableDestinationTrapOffsetCallsFieldSpecified;
        
        private int invitationTimeoutField;
        
        private bool invitationTimeoutFieldSpecified;
        
        private bool requireAuthenticationField;
        
        private bool requireAuthenticationFieldSpecified;
        
        private string sipAuthenticationUserNameField;
        
        private string sipAuthenticationPasswordField;
        
        private string[] hostedUserIdListField;
        
        private string trunkGroupIdentityField;
        
        private string otgDtgIdentityField;
        
        private bool includeTrunkGroupIdentityField;
        
        private bool includeTrunkGroupIdentityFieldSpecified;
        
        private bool includeDtgIdentityField;
        
        private bool includeDtgIdentityFieldSpecified;
        
        private bool enableNetworkAddressIdentityField;
        
        private bool enableNetworkAddressIdentityFieldSpecified;
        
        private bool allowUnscreenedCallsField;
        
        private bool allowUnscreenedCallsFieldSpecified;
        
        private bool allowUnscreenedEmergencyCallsField;
        
        private bool allowUnscreenedEmergencyCallsFieldSpecified;
        
        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityPolicyField;
        
        private bool pilotUserCallingLineIdentityPolicyFieldSpecified;
        
        private TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicyField;
        
        private bool pilotUserChargeNumberPolicyFieldSpecified;
        
        private System.Nullable<TrunkGroupCallForwardingAlwaysAction> callForwardingAlwaysActionField;
        
        private bool callForwardingAlwaysActionFieldSpecified;
        
        private string callForwardingAlwaysForwardAddressField;
        
        private TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKeyField;
        
        /// <remarks/>
        public TrunkGroupKey trunkGroupKey {
            get {
                return this.trunkGroupKeyField;
            }
            set {
                this.trunkGroupKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string pilotUserId {
            get {
                return this.pilotUserIdField;
            }
            set {
                this.pilotUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDevice accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
        
        /// <remarks/>
        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsSpecified {
            get {
                return this.maxActiveCallsFieldSpecified;
            }
            set {
                this.maxActiveCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> maxIncomingCalls {
            get {
                return this.maxIncomingCallsField;
            }
            set {
                this.maxIncomingCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxIncomingCallsSpecified {
            get {
                return this.maxIncomingCallsFieldSpecified;
            }
            set {
                this.maxIncomingCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> maxOutgoingCalls {
            get {
                return this.maxOutgoingCallsField;
            }
            set {
                this.maxOutgoingCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxOutgoingCallsSpecified {
            get {
                return this.maxOutgoingCallsFieldSpecified;
            }
            set {
                this.maxOutgoingCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableBursting {
            get {
                return this.enableBurstingField;
            }
            set {
                this.enableBurstingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableBurstingSpecified {
            get {
                return this.enableBurstingFieldSpecified;
            }
            set {
                this.enableBurstingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> burstingMaxActiveCalls {
            get {
                return this.burstingMaxActiveCallsField;
            }
            set {
                this.burstingMaxActiveCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxActiveCallsSpecified {
            get {
                return this.burstingMaxActiveCallsFieldSpecified;
            }
            set {
                this.burstingMaxActiveCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> burstingMaxIncomingCalls {
            get {
                return this.burstingMaxIncomingCallsField;
            }
            set {
                this.burstingMaxIncomingCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxIncomingCallsSpecified {
            get {
                return this.burstingMaxIncomingCallsFieldSpecified;
            }
            set {
                this.burstingMaxIncomingCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> burstingMaxOutgoingCalls {
            get {
                return this.burstingMaxOutgoingCallsField;
            }
            set {
                this.burstingMaxOutgoingCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxOutgoingCallsSpecified {
            get {
                return this.burstingMaxOutgoingCallsFieldSpecified;
            }
            set {
                this.burstingMaxOutgoingCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TrunkGroupCapacityExceededAction> capacityExceededAction {
            get {
                return this.capacityExceededActionField;
            }
            set {
                this.capacityExceededActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededActionSpecified {
            get {
                return this.capacityExceededActionFieldSpecified;
            }
            set {
                this.capacityExceededActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string capacityExceededForwardAddress {
            get {
                return this.capacityExceededForwardAddressField;
            }
            set {
                this.capacityExceededForwardAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TrunkGroupKey capacityExceededRerouteTrunkGroupKey {
            get {
                return this.capacityExceededRerouteTrunkGroupKeyField;
            }
            set {
                this.capacityExceededRerouteTrunkGroupKeyField = value;
            }
        }
        
        /// <remarks/>
        public int capacityExceededTrapInitialCalls {
            get {
                return this.capacityExceededTrapInitialCallsField;
            }
            set {
                this.capacityExceededTrapInitialCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapInitialCallsSpecified {
            get {
                return this.capacityExceededTrapInitialCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapInitialCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int capacityExceededTrapOffsetCalls {
            get {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapOffsetCallsSpecified {
            get {
                return this.capacityExceededTrapOffsetCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapOffsetCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TrunkGroupUnreachableDestinationAction> unreachableDestinationAction {
            get {
                return this.unreachableDestinationActionField;
            }
            set {
                this.unreachableDestinationActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationActionSpecified {
            get {
                return this.unreachableDestinationActionFieldSpecified;
            }
            set {
                this.unreachableDestinationActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string unreachableDestinationForwardAddress {
            get {
                return this.unreachableDestinationForwardAddressField;
            }
            set {
                this.unreachableDestinationForwardAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TrunkGroupKey unreachableDestinationRerouteTrunkGroupKey {
            get {
                return this.unreachableDestinationRerouteTrunkGroupKeyField;
            }
            set {
                this.unreachableDestinationRerouteTrunkGroupKeyField = value;
            }
        }
        
        /// <remarks/>
        public int unreachableDestinationTrapInitialCalls {
            get {
                return this.unreachableDestinationTrapInitialCallsField;
            }
            set {
                this.unreachableDestinationTrapInitialCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationTrapInitialCallsSpecified {
            get {
                return this.unreachableDestinationTrapInitialCallsFieldSpecified;
            }
            set {
                this.unreachableDestinationTrapInitialCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int unreachableDestinationTrapOffsetCalls {
            get {
                return this.unreachableDestinationTrapOffsetCallsField;
            }
            set {
                this.unreachableDestinationTrapOffsetCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationTrapOffsetCallsSpecified {
            get {
                return this.unreachableDestinationTrapOffsetCallsFieldSpecified;
            }
            set {
                this.unreachableDestinationTrapOffsetCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int invitationTimeout {
            get {
                return this.invitationTimeoutField;
            }
            set {
                this.invitationTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invitationTimeoutSpecified {
            get {
                return this.invitationTimeoutFieldSpecified;
            }
            set {
                this.invitationTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool requireAuthentication {
            get {
                return this.requireAuthenticationField;
            }
            set {
                this.requireAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requireAuthenticationSpecified {
            get {
                return this.requireAuthenticationFieldSpecified;
            }
            set {
                this.requireAuthenticationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string sipAuthenticationPassword {
            get {
                return this.sipAuthenticationPasswordField;
            }
            set {
                this.sipAuthenticationPasswordField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string trunkGroupIdentity {
            get {
                return this.trunkGroupIdentityField;
            }
            set {
                this.trunkGroupIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string otgDtgIdentity {
            get {
                return this.otgDtgIdentityField;
            }
            set {
                this.otgDtgIdentityField = value;
            }
        }
        
        /// <remarks/>
        public bool includeTrunkGroupIdentity {
            get {
                return this.includeTrunkGroupIdentityField;
            }
            set {
                this.includeTrunkGroupIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeTrunkGroupIdentitySpecified {
            get {
                return this.includeTrunkGroupIdentityFieldSpecified;
            }
            set {
                this.includeTrunkGroupIdentityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool includeDtgIdentity {
            get {
                return this.includeDtgIdentityField;
            }
            set {
                this.includeDtgIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeDtgIdentitySpecified {
            get {
                return this.includeDtgIdentityFieldSpecified;
            }
            set {
                this.includeDtgIdentityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableNetworkAddressIdentity {
            get {
                return this.enableNetworkAddressIdentityField;
            }
            set {
                this.enableNetworkAddressIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNetworkAddressIdentitySpecified {
            get {
                return this.enableNetworkAddressIdentityFieldSpecified;
            }
            set {
                this.enableNetworkAddressIdentityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowUnscreenedCalls {
            get {
                return this.allowUnscreenedCallsField;
            }
            set {
                this.allowUnscreenedCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowUnscreenedCallsSpecified {
            get {
                return this.allowUnscreenedCallsFieldSpecified;
            }
            set {
                this.allowUnscreenedCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowUnscreenedEmergencyCalls {
            get {
                return this.allowUnscreenedEmergencyCallsField;
            }
            set {
                this.allowUnscreenedEmergencyCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowUnscreenedEmergencyCallsSpecified {
            get {
                return this.allowUnscreenedEmergencyCallsFieldSpecified;
            }
            set {
                this.allowUnscreenedEmergencyCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityPolicy {
            get {
                return this.pilotUserCallingLineIdentityPolicyField;
            }
            set {
                this.pilotUserCallingLineIdentityPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pilotUserCallingLineIdentityPolicySpecified {
            get {
                return this.pilotUserCallingLineIdentityPolicyFieldSpecified;
            }
            set {
                this.pilotUserCallingLineIdentityPolicyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicy {
            get {
                return this.pilotUserChargeNumberPolicyField;
            }
            set {
                this.pilotUserChargeNumberPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pilotUserChargeNumberPolicySpecified {
            get {
                return this.pilotUserChargeNumberPolicyFieldSpecified;
            }
            set {
                this.pilotUserChargeNumberPolicyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TrunkGroupCallForwardingAlwaysAction> callForwardingAlwaysAction {
            get {
                return this.callForwardingAlwaysActionField;
            }
            set {
                this.callForwardingAlwaysActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callForwardingAlwaysActionSpecified {
            get {
                return this.callForwardingAlwaysActionFieldSpecified;
            }
            set {
                this.callForwardingAlwaysActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string callForwardingAlwaysForwardAddress {
            get {
                return this.callForwardingAlwaysForwardAddressField;
            }
            set {
                this.callForwardingAlwaysForwardAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKey {
            get {
                return this.callForwardingAlwaysRerouteTrunkGroupKeyField;
            }
            set {
                this.callForwardingAlwaysRerouteTrunkGroupKeyField = value;
            }
        }
    }
}
