namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupAddInstanceRequest14sp4 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string nameField;
        
        private TrunkGroupPilotUser pilotUserField;
        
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
        
        private int unreachableDestinationTrapInitialCallsField;
        
        private int unreachableDestinationTrapOffsetCallsField;
        
        private int invitationTimeoutField;
        
        private bool requireAuthenticationField;
        
        private string sipAuthenticationUserNameField;
        
        private string sipAuthenticationPasswordField;
        
        private string[] hostedUserIdField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupPilotUser pilotUser {
            get {
                return this.pilotUserField;
            }
            set {
                this.pilotUserField = value;
            }
        }
        
        /// <remarks/>
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostedUserId", DataType="token")]
        public string[] hostedUserId {
            get {
                return this.hostedUserIdField;
            }
            set {
                this.hostedUserIdField = value;
            }
        }
    }
}
