using System;
using System.Xml.Serialization;
using System.Xml;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupModifyInstanceRequest14sp4 : OCIRequest {
        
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
        
        private bool usePilotUserCallingLineIdentityField;
        
        private bool usePilotUserCallingLineIdentityFieldSpecified;
        
        private bool usePilotUserChargeNumberField;
        
        private bool usePilotUserChargeNumberFieldSpecified;
        
        private System.Nullable<TrunkGroupCallForwardingAlwaysAction> callForwardingAlwaysActionField;
        
        private bool callForwardingAlwaysActionFieldSpecified;
        
        private string callForwardingAlwaysForwardAddressField;
        
        private TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKeyField;
        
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
        
        public int unreachableDestinationTrapInitialCalls {
            get {
                return this.unreachableDestinationTrapInitialCallsField;
            }
            set {
                this.unreachableDestinationTrapInitialCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationTrapInitialCallsSpecified {
            get {
                return this.unreachableDestinationTrapInitialCallsFieldSpecified;
            }
            set {
                this.unreachableDestinationTrapInitialCallsFieldSpecified = value;
            }
        }
        
        public int unreachableDestinationTrapOffsetCalls {
            get {
                return this.unreachableDestinationTrapOffsetCallsField;
            }
            set {
                this.unreachableDestinationTrapOffsetCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationTrapOffsetCallsSpecified {
            get {
                return this.unreachableDestinationTrapOffsetCallsFieldSpecified;
            }
            set {
                this.unreachableDestinationTrapOffsetCallsFieldSpecified = value;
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
        
        public bool usePilotUserCallingLineIdentity {
            get {
                return this.usePilotUserCallingLineIdentityField;
            }
            set {
                this.usePilotUserCallingLineIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usePilotUserCallingLineIdentitySpecified {
            get {
                return this.usePilotUserCallingLineIdentityFieldSpecified;
            }
            set {
                this.usePilotUserCallingLineIdentityFieldSpecified = value;
            }
        }
        
        public bool usePilotUserChargeNumber {
            get {
                return this.usePilotUserChargeNumberField;
            }
            set {
                this.usePilotUserChargeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usePilotUserChargeNumberSpecified {
            get {
                return this.usePilotUserChargeNumberFieldSpecified;
            }
            set {
                this.usePilotUserChargeNumberFieldSpecified = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupModifyInstanceRequest14 : OCIRequest {
        
        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfileTrunkGroup serviceInstanceProfileField;
        
        private AccessDeviceEndpointModify accessDeviceEndpointField;
        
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
        
        private string capacityExceededRerouteTrunkGroupIdField;
        
        private int capacityExceededTrapInitialCallsField;
        
        private bool capacityExceededTrapInitialCallsFieldSpecified;
        
        private int capacityExceededTrapOffsetCallsField;
        
        private bool capacityExceededTrapOffsetCallsFieldSpecified;
        
        private System.Nullable<TrunkGroupUnreachableDestinationAction> unreachableDestinationActionField;
        
        private bool unreachableDestinationActionFieldSpecified;
        
        private string unreachableDestinationForwardAddressField;
        
        private string unreachableDestinationRerouteTrunkGroupIdField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public ServiceInstanceModifyProfileTrunkGroup serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDeviceEndpointModify accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string capacityExceededRerouteTrunkGroupId {
            get {
                return this.capacityExceededRerouteTrunkGroupIdField;
            }
            set {
                this.capacityExceededRerouteTrunkGroupIdField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string unreachableDestinationRerouteTrunkGroupId {
            get {
                return this.unreachableDestinationRerouteTrunkGroupIdField;
            }
            set {
                this.unreachableDestinationRerouteTrunkGroupIdField = value;
            }
        }
        
        public int unreachableDestinationTrapInitialCalls {
            get {
                return this.unreachableDestinationTrapInitialCallsField;
            }
            set {
                this.unreachableDestinationTrapInitialCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationTrapInitialCallsSpecified {
            get {
                return this.unreachableDestinationTrapInitialCallsFieldSpecified;
            }
            set {
                this.unreachableDestinationTrapInitialCallsFieldSpecified = value;
            }
        }
        
        public int unreachableDestinationTrapOffsetCalls {
            get {
                return this.unreachableDestinationTrapOffsetCallsField;
            }
            set {
                this.unreachableDestinationTrapOffsetCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationTrapOffsetCallsSpecified {
            get {
                return this.unreachableDestinationTrapOffsetCallsFieldSpecified;
            }
            set {
                this.unreachableDestinationTrapOffsetCallsFieldSpecified = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupGetRequest14sp1 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupGetRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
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
    }
}
