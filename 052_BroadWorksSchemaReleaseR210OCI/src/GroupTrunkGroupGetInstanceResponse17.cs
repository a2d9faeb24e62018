namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <comment>
    /// Response to GroupTrunkGroupGetInstanceRequest17.
    ///
    /// Replaced by: GroupTrunkGroupGetInstanceResponse17sp3
    /// </comment>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupGetInstanceResponse17 : OCIDataResponse {
        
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
        
        private bool includeTrunkGroupIdentityField;
        
        private bool includeDtgIdentityField;
        
        private bool enableNetworkAddressIdentityField;
        
        private bool allowUnscreenedCallsField;
        
        private bool allowUnscreenedEmergencyCallsField;
        
        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityPolicyField;
        
        private TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicyField;
        
        private TrunkGroupCallForwardingAlwaysAction callForwardingAlwaysActionField;
        
        private bool callForwardingAlwaysActionFieldSpecified;
        
        private string callForwardingAlwaysForwardAddressField;
        
        private TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKeyField;
        
        private string peeringDomainField;
        
        private bool routeToPeeringDomainField;
        
        /// <comment>
        /// The pilot user id of the group trunk group.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pilotUserId {
            get {
                return this.pilotUserIdField;
            }
            set {
                this.pilotUserIdField = value;
            }
        }
        
        /// <comment>
        /// The department this group belongs to. 
        /// </comment>
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <comment>
        /// The access device for the group trunk group. 
        /// </comment>
        public AccessDevice accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
        
        /// <comment>
        /// The maximum total number of ongoing and any transferred calls on the group trunk group.
        /// </comment>
        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        /// <comment>
        /// The maximum number of incoming simultaneous calls.
        /// </comment>
        public int maxIncomingCalls {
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
        
        /// <comment>
        /// The maximum number of outgoing simultaneous calls.
        /// </comment>
        public int maxOutgoingCalls {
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
        
        /// <comment>
        /// Indicates whether bursting is enabled/disabled.
        /// </comment>
        public bool enableBursting {
            get {
                return this.enableBurstingField;
            }
            set {
                this.enableBurstingField = value;
            }
        }
        
        /// <comment>
        /// The maximum total number of ongoing and any transferred calls on the group trunk
        /// group when bursting threshold condition is met.
        /// </comment>
        public int burstingMaxActiveCalls {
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
        
        /// <comment>
        /// The maximum number of incoming simultaneous calls when bursting threshold
        /// condition is met.
        /// </comment>
        public int burstingMaxIncomingCalls {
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
        
        /// <comment>
        /// The maximum number of outgoing simultaneous calls when bursting threshold
        /// condition is met.
        /// </comment>
        public int burstingMaxOutgoingCalls {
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
        
        /// <comment>
        /// Capacity exceeded action.
        /// </comment>
        public TrunkGroupCapacityExceededAction capacityExceededAction {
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
        
        /// <comment>
        /// Address to forward the call to if capacity exceeded action is forward.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string capacityExceededForwardAddress {
            get {
                return this.capacityExceededForwardAddressField;
            }
            set {
                this.capacityExceededForwardAddressField = value;
            }
        }
        
        /// <comment>
        /// The group trunk group to reroute the call to if capacity exceeded action is reroute.
        /// </comment>
        public TrunkGroupKey capacityExceededRerouteTrunkGroupKey {
            get {
                return this.capacityExceededRerouteTrunkGroupKeyField;
            }
            set {
                this.capacityExceededRerouteTrunkGroupKeyField = value;
            }
        }
        
        /// <comment>
        /// Number of simultaneous calls before starting the notification. 
        /// </comment>
        public int capacityExceededTrapInitialCalls {
            get {
                return this.capacityExceededTrapInitialCallsField;
            }
            set {
                this.capacityExceededTrapInitialCallsField = value;
            }
        }
        
        /// <comment>
        /// Number of calls added to original threshold before issuing more traps about
        /// capacity exceeded.
        /// </comment>
        public int capacityExceededTrapOffsetCalls {
            get {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        /// <comment>
        /// Unreachable destination action.
        /// </comment>
        public TrunkGroupUnreachableDestinationAction unreachableDestinationAction {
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
        
        /// <comment>
        /// Address to forward call to if unreachable destination action is forward.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unreachableDestinationForwardAddress {
            get {
                return this.unreachableDestinationForwardAddressField;
            }
            set {
                this.unreachableDestinationForwardAddressField = value;
            }
        }
        
        /// <comment>
        /// The group trunk group to reroute the call to if unreachable destination
        /// action is reroute.
        /// </comment>
        public TrunkGroupKey unreachableDestinationRerouteTrunkGroupKey {
            get {
                return this.unreachableDestinationRerouteTrunkGroupKeyField;
            }
            set {
                this.unreachableDestinationRerouteTrunkGroupKeyField = value;
            }
        }
        
        /// <comment>
        /// The INVITE timeout in seconds.
        /// </comment>
        public int invitationTimeout {
            get {
                return this.invitationTimeoutField;
            }
            set {
                this.invitationTimeoutField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether authentication is required by any entities that call in on the group trunk group.
        /// </comment>
        public bool requireAuthentication {
            get {
                return this.requireAuthenticationField;
            }
            set {
                this.requireAuthenticationField = value;
            }
        }
        
        /// <comment>
        /// The user name to process authentication with when calling out on the group trunk group.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }
        
        /// <comment>
        /// This is a table with the following column headings: "User Id", "Last Name",
        /// "First Name", "Phone Number", "Extension", "Department", and "Email Address". Each row contains the key for the user hosted on the group trunk group.
        /// </comment>
        public OCITable hostedUserTable {
            get {
                return this.hostedUserTableField;
            }
            set {
                this.hostedUserTableField = value;
            }
        }
        
        /// <comment>
        /// The trunk group identity to be used in the P-Asserted header.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string trunkGroupIdentity {
            get {
                return this.trunkGroupIdentityField;
            }
            set {
                this.trunkGroupIdentityField = value;
            }
        }
        
        /// <comment>
        /// The originating and diverting group trunk group identity to be used in the PAsserted header.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string otgDtgIdentity {
            get {
                return this.otgDtgIdentityField;
            }
            set {
                this.otgDtgIdentityField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether to include the trunk group identity (trunkGroupIdentity) or not when UA is non- BroadWorks/serving a non-IMS user.
        /// </comment>
        public bool includeTrunkGroupIdentity {
            get {
                return this.includeTrunkGroupIdentityField;
            }
            set {
                this.includeTrunkGroupIdentityField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether to include the originating and diverting trunk group identity (otgDtgIdentity) or not when UA is non-BroadWorks/serving a non-IMS user.
        /// </comment>
        public bool includeDtgIdentity {
            get {
                return this.includeDtgIdentityField;
            }
            set {
                this.includeDtgIdentityField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether to enable network address and trunk group identity or not.
        /// </comment>
        public bool enableNetworkAddressIdentity {
            get {
                return this.enableNetworkAddressIdentityField;
            }
            set {
                this.enableNetworkAddressIdentityField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether the call is to be allowed or not, when an incoming INVITE
        /// does not contain P-Asserted-Identity header and Privacy header field value
        /// of "id".
        /// </comment>
        public bool allowUnscreenedCalls {
            get {
                return this.allowUnscreenedCallsField;
            }
            set {
                this.allowUnscreenedCallsField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether the call is to be allowed or not, when an incoming INVITE
        /// from emergency network does not contain P-Asserted-Identity header and Privacy header field value
        /// of "id".
        /// </comment>
        public bool allowUnscreenedEmergencyCalls {
            get {
                return this.allowUnscreenedEmergencyCallsField;
            }
            set {
                this.allowUnscreenedEmergencyCallsField = value;
            }
        }
        
        /// <comment>
        /// Indicates the identity to use.
        /// </comment>
        public TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityPolicy {
            get {
                return this.pilotUserCallingLineIdentityPolicyField;
            }
            set {
                this.pilotUserCallingLineIdentityPolicyField = value;
            }
        }
        
        /// <comment>
        /// Indicates the identity to use.
        /// </comment>
        public TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicy {
            get {
                return this.pilotUserChargeNumberPolicyField;
            }
            set {
                this.pilotUserChargeNumberPolicyField = value;
            }
        }
        
        /// <comment>
        /// Call Forwarding Always action for the call on trunk group.
        /// </comment>
        public TrunkGroupCallForwardingAlwaysAction callForwardingAlwaysAction {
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
        
        /// <comment>
        /// Address to forward the call to if the selected Call Forwarding Always action is 
        /// Forward.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callForwardingAlwaysForwardAddress {
            get {
                return this.callForwardingAlwaysForwardAddressField;
            }
            set {
                this.callForwardingAlwaysForwardAddressField = value;
            }
        }
        
        /// <comment>
        /// The group trunk group to reroute the call if the selected Call Forwarding Always action is 
        /// Reroute.
        /// </comment>
        public TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKey {
            get {
                return this.callForwardingAlwaysRerouteTrunkGroupKeyField;
            }
            set {
                this.callForwardingAlwaysRerouteTrunkGroupKeyField = value;
            }
        }
        
        /// <comment>
        /// The peering domain of the group trunk group.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string peeringDomain {
            get {
                return this.peeringDomainField;
            }
            set {
                this.peeringDomainField = value;
            }
        }
        
        /// <comment>
        /// Whether terminating calls to the group Trunk Group should be routed through
        /// the BroadWorks Application Server or sent directly to the peering domain.
        /// </comment>
        public bool routeToPeeringDomain {
            get {
                return this.routeToPeeringDomainField;
            }
            set {
                this.routeToPeeringDomainField = value;
            }
        }
    }
}
