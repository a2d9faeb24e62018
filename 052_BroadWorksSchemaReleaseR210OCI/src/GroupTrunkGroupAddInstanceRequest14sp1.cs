namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupAddInstanceRequest14sp1 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private ServiceInstanceAddProfileTrunkGroup serviceInstanceProfileField;
        
        private AccessDeviceEndpointAdd accessDeviceEndpointField;
        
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
        
        private string capacityExceededRerouteTrunkGroupIdField;
        
        private int capacityExceededTrapInitialCallsField;
        
        private int capacityExceededTrapOffsetCallsField;
        
        private TrunkGroupUnreachableDestinationAction unreachableDestinationActionField;
        
        private bool unreachableDestinationActionFieldSpecified;
        
        private string unreachableDestinationForwardAddressField;
        
        private string unreachableDestinationRerouteTrunkGroupIdField;
        
        private int unreachableDestinationTrapInitialCallsField;
        
        private int unreachableDestinationTrapOffsetCallsField;
        
        private int invitationTimeoutField;
        
        private bool requireAuthenticationField;
        
        private string sipAuthenticationUserNameField;
        
        private string sipAuthenticationPasswordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        public ServiceInstanceAddProfileTrunkGroup serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointAdd accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string capacityExceededForwardAddress {
            get {
                return this.capacityExceededForwardAddressField;
            }
            set {
                this.capacityExceededForwardAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string capacityExceededRerouteTrunkGroupId {
            get {
                return this.capacityExceededRerouteTrunkGroupIdField;
            }
            set {
                this.capacityExceededRerouteTrunkGroupIdField = value;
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
        public int capacityExceededTrapOffsetCalls {
            get {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unreachableDestinationForwardAddress {
            get {
                return this.unreachableDestinationForwardAddressField;
            }
            set {
                this.unreachableDestinationForwardAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unreachableDestinationRerouteTrunkGroupId {
            get {
                return this.unreachableDestinationRerouteTrunkGroupIdField;
            }
            set {
                this.unreachableDestinationRerouteTrunkGroupIdField = value;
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
        public int unreachableDestinationTrapOffsetCalls {
            get {
                return this.unreachableDestinationTrapOffsetCallsField;
            }
            set {
                this.unreachableDestinationTrapOffsetCallsField = value;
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
        public bool requireAuthentication {
            get {
                return this.requireAuthenticationField;
            }
            set {
                this.requireAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationPassword {
            get {
                return this.sipAuthenticationPasswordField;
            }
            set {
                this.sipAuthenticationPasswordField = value;
            }
        }
    }
}
