using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupGetInstanceResponse14sp1 : OCIDataResponse {
        private ServiceInstanceReadProfile serviceInstanceProfileField;

        private AccessDeviceEndpointRead14 accessDeviceEndpointField;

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

        /// <remarks/>
        public ServiceInstanceReadProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEndpointRead14 accessDeviceEndpoint {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string capacityExceededForwardAddress {
            get {
                return this.capacityExceededForwardAddressField;
            }
            set {
                this.capacityExceededForwardAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string unreachableDestinationForwardAddress {
            get {
                return this.unreachableDestinationForwardAddressField;
            }
            set {
                this.unreachableDestinationForwardAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupGetInstanceResponse14 : OCIDataResponse {
        private ServiceInstanceReadProfile serviceInstanceProfileField;

        private AccessDeviceEndpointRead14 accessDeviceEndpointField;

        private int maxActiveCallsField;

        private int maxIncomingCallsField;

        private bool maxIncomingCallsFieldSpecified;

        private int maxOutgoingCallsField;

        private bool maxOutgoingCallsFieldSpecified;

        private bool requireAuthenticationField;

        private string sipAuthenticationUserNameField;

        /// <remarks/>
        public ServiceInstanceReadProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEndpointRead14 accessDeviceEndpoint {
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
        public bool requireAuthentication {
            get {
                return this.requireAuthenticationField;
            }
            set {
                this.requireAuthenticationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupGetInstanceListResponse14 : OCIDataResponse {
        private OCITable trunkGroupTableField;

        /// <remarks/>
        public OCITable trunkGroupTable {
            get {
                return this.trunkGroupTableField;
            }
            set {
                this.trunkGroupTableField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupPolicyGetResponse14sp1 : OCIDataResponse {
        private GroupCallingPlanAccess callingPlanAccessField;

        private GroupExtensionAccess extensionAccessField;

        private GroupLDAPIntegrationAccess ldapIntegrationAccessField;

        private GroupVoiceMessagingAccess voiceMessagingAccessField;

        private GroupDepartmentAdminUserAccess departmentAdminUserAccessField;

        private GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccessField;

        private GroupUserAuthenticationAccess userAuthenticationAccessField;

        private GroupUserGroupDirectoryAccess userGroupDirectoryAccessField;

        private GroupUserProfileAccess userProfileAccessField;

        /// <remarks/>
        public GroupCallingPlanAccess callingPlanAccess {
            get {
                return this.callingPlanAccessField;
            }
            set {
                this.callingPlanAccessField = value;
            }
        }

        /// <remarks/>
        public GroupExtensionAccess extensionAccess {
            get {
                return this.extensionAccessField;
            }
            set {
                this.extensionAccessField = value;
            }
        }

        /// <remarks/>
        public GroupLDAPIntegrationAccess ldapIntegrationAccess {
            get {
                return this.ldapIntegrationAccessField;
            }
            set {
                this.ldapIntegrationAccessField = value;
            }
        }

        /// <remarks/>
        public GroupVoiceMessagingAccess voiceMessagingAccess {
            get {
                return this.voiceMessagingAccessField;
            }
            set {
                this.voiceMessagingAccessField = value;
            }
        }

        /// <remarks/>
        public GroupDepartmentAdminUserAccess departmentAdminUserAccess {
            get {
                return this.departmentAdminUserAccessField;
            }
            set {
                this.departmentAdminUserAccessField = value;
            }
        }

        /// <remarks/>
        public GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccess {
            get {
                return this.departmentAdminTrunkGroupAccessField;
            }
            set {
                this.departmentAdminTrunkGroupAccessField = value;
            }
        }

        /// <remarks/>
        public GroupUserAuthenticationAccess userAuthenticationAccess {
            get {
                return this.userAuthenticationAccessField;
            }
            set {
                this.userAuthenticationAccessField = value;
            }
        }

        /// <remarks/>
        public GroupUserGroupDirectoryAccess userGroupDirectoryAccess {
            get {
                return this.userGroupDirectoryAccessField;
            }
            set {
                this.userGroupDirectoryAccessField = value;
            }
        }

        /// <remarks/>
        public GroupUserProfileAccess userProfileAccess {
            get {
                return this.userProfileAccessField;
            }
            set {
                this.userProfileAccessField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupPolicyGetResponse : OCIDataResponse {
        private GroupCallingPlanAccess callingPlanAccessField;

        private GroupExtensionAccess extensionAccessField;

        private GroupLDAPIntegrationAccess ldapIntegrationAccessField;

        private GroupVoiceMessagingAccess voiceMessagingAccessField;

        private GroupDepartmentAdminUserAccess departmentAdminUserAccessField;

        private GroupUserAuthenticationAccess userAuthenticationAccessField;

        private GroupUserGroupDirectoryAccess userGroupDirectoryAccessField;

        private GroupUserProfileAccess userProfileAccessField;

        /// <remarks/>
        public GroupCallingPlanAccess callingPlanAccess {
            get {
                return this.callingPlanAccessField;
            }
            set {
                this.callingPlanAccessField = value;
            }
        }

        /// <remarks/>
        public GroupExtensionAccess extensionAccess {
            get {
                return this.extensionAccessField;
            }
            set {
                this.extensionAccessField = value;
            }
        }

        /// <remarks/>
        public GroupLDAPIntegrationAccess ldapIntegrationAccess {
            get {
                return this.ldapIntegrationAccessField;
            }
            set {
                this.ldapIntegrationAccessField = value;
            }
        }

        /// <remarks/>
        public GroupVoiceMessagingAccess voiceMessagingAccess {
            get {
                return this.voiceMessagingAccessField;
            }
            set {
                this.voiceMessagingAccessField = value;
            }
        }

        /// <remarks/>
        public GroupDepartmentAdminUserAccess departmentAdminUserAccess {
            get {
                return this.departmentAdminUserAccessField;
            }
            set {
                this.departmentAdminUserAccessField = value;
            }
        }

        /// <remarks/>
        public GroupUserAuthenticationAccess userAuthenticationAccess {
            get {
                return this.userAuthenticationAccessField;
            }
            set {
                this.userAuthenticationAccessField = value;
            }
        }

        /// <remarks/>
        public GroupUserGroupDirectoryAccess userGroupDirectoryAccess {
            get {
                return this.userGroupDirectoryAccessField;
            }
            set {
                this.userGroupDirectoryAccessField = value;
            }
        }

        /// <remarks/>
        public GroupUserProfileAccess userProfileAccess {
            get {
                return this.userProfileAccessField;
            }
            set {
                this.userProfileAccessField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupMusicOnHoldGetInstanceResponse14sp4 : OCIDataResponse {
        private string serviceUserIdField;

        private bool isActiveDuringCallHoldField;

        private bool isActiveDuringCallParkField;

        private bool isActiveDuringBusyCampOnField;

        private MusicOnHoldMessageSelection messageSelectionField;

        private AccessDeviceEndpointRead14 accessDeviceEndpointField;

        private bool enableVideoField;

        private string audioFileDescriptionField;

        private string videoFileDescriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        /// <remarks/>
        public bool isActiveDuringCallHold {
            get {
                return this.isActiveDuringCallHoldField;
            }
            set {
                this.isActiveDuringCallHoldField = value;
            }
        }

        /// <remarks/>
        public bool isActiveDuringCallPark {
            get {
                return this.isActiveDuringCallParkField;
            }
            set {
                this.isActiveDuringCallParkField = value;
            }
        }

        /// <remarks/>
        public bool isActiveDuringBusyCampOn {
            get {
                return this.isActiveDuringBusyCampOnField;
            }
            set {
                this.isActiveDuringBusyCampOnField = value;
            }
        }

        /// <remarks/>
        public MusicOnHoldMessageSelection messageSelection {
            get {
                return this.messageSelectionField;
            }
            set {
                this.messageSelectionField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEndpointRead14 accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }

        /// <remarks/>
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupMusicOnHoldGetInstanceResponse14 : OCIDataResponse {
        private string serviceUserIdField;

        private bool isActiveDuringCallHoldField;

        private bool isActiveDuringCallParkField;

        private MusicOnHoldMessageSelection messageSelectionField;

        private AccessDeviceEndpointRead14 accessDeviceEndpointField;

        private bool enableVideoField;

        private string audioFileDescriptionField;

        private string videoFileDescriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        /// <remarks/>
        public bool isActiveDuringCallHold {
            get {
                return this.isActiveDuringCallHoldField;
            }
            set {
                this.isActiveDuringCallHoldField = value;
            }
        }

        /// <remarks/>
        public bool isActiveDuringCallPark {
            get {
                return this.isActiveDuringCallParkField;
            }
            set {
                this.isActiveDuringCallParkField = value;
            }
        }

        /// <remarks/>
        public MusicOnHoldMessageSelection messageSelection {
            get {
                return this.messageSelectionField;
            }
            set {
                this.messageSelectionField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEndpointRead14 accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }

        /// <remarks/>
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupGetResponse : OCIDataResponse {
        private string defaultDomainField;

        private int userLimitField;

        private int userCountField;

        private string groupNameField;

        private string callingLineIdNameField;

        private string timeZoneField;

        private string timeZoneDisplayNameField;

        private string locationDialingCodeField;

        private Contact contactField;

        private StreetAddress addressField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string defaultDomain {
            get {
                return this.defaultDomainField;
            }
            set {
                this.defaultDomainField = value;
            }
        }

        /// <remarks/>
        public int userLimit {
            get {
                return this.userLimitField;
            }
            set {
                this.userLimitField = value;
            }
        }

        /// <remarks/>
        public int userCount {
            get {
                return this.userCountField;
            }
            set {
                this.userCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string callingLineIdName {
            get {
                return this.callingLineIdNameField;
            }
            set {
                this.callingLineIdNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string timeZoneDisplayName {
            get {
                return this.timeZoneDisplayNameField;
            }
            set {
                this.timeZoneDisplayNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string locationDialingCode {
            get {
                return this.locationDialingCodeField;
            }
            set {
                this.locationDialingCodeField = value;
            }
        }

        /// <remarks/>
        public Contact contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }

        /// <remarks/>
        public StreetAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFeatureAccessCodeGetListResponse : OCIDataResponse {
        private FeatureAccessCodeEntry[] featureAccessCodeField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupDeviceTypeFileGetResponse : OCIDataResponse {
        private AccessDeviceEnhancedConfigurationMode fileSourceField;

        private bool fileSourceFieldSpecified;

        private string configurationFileNameField;

        /// <remarks/>
        public AccessDeviceEnhancedConfigurationMode fileSource {
            get {
                return this.fileSourceField;
            }
            set {
                this.fileSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSourceSpecified {
            get {
                return this.fileSourceFieldSpecified;
            }
            set {
                this.fileSourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string configurationFileName {
            get {
                return this.configurationFileNameField;
            }
            set {
                this.configurationFileNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupDeviceTypeFileGetListResponse : OCIDataResponse {
        private OCITable groupDeviceTypeFilesTableField;

        /// <remarks/>
        public OCITable groupDeviceTypeFilesTable {
            get {
                return this.groupDeviceTypeFilesTableField;
            }
            set {
                this.groupDeviceTypeFilesTableField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallProcessingGetPolicyResponse14sp4 : OCIDataResponse {
        private bool useGroupSettingField;

        private bool useMaxSimultaneousCallsField;

        private int maxSimultaneousCallsField;

        private bool useMaxSimultaneousVideoCallsField;

        private int maxSimultaneousVideoCallsField;

        private bool useMaxCallTimeForAnsweredCallsField;

        private int maxCallTimeForAnsweredCallsMinutesField;

        private bool useMaxCallTimeForUnansweredCallsField;

        private int maxCallTimeForUnansweredCallsMinutesField;

        private MediaPolicySelection mediaPolicySelectionField;

        private string supportedMediaSetNameField;

        private NetworkUsageSelection networkUsageSelectionField;

        private bool enforceGroupCallingLineIdentityRestrictionField;

        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;

        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;

        private bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField;

        private bool enableEnterpriseExtensionDialingField;

        private bool useMaxConcurrentRedirectedCallsField;

        private int maxConcurrentRedirectedCallsField;

        private bool useMaxFindMeFollowMeDepthField;

        private int maxFindMeFollowMeDepthField;

        private int maxRedirectionDepthField;

        private bool useMaxConcurrentFindMeFollowMeInvocationsField;

        private int maxConcurrentFindMeFollowMeInvocationsField;

        /// <remarks/>
        public bool useGroupSetting {
            get {
                return this.useGroupSettingField;
            }
            set {
                this.useGroupSettingField = value;
            }
        }

        /// <remarks/>
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }

        /// <remarks/>
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }

        /// <remarks/>
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }

        /// <remarks/>
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }

        /// <remarks/>
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }

        /// <remarks/>
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }

        /// <remarks/>
        public bool useMaxCallTimeForUnansweredCalls {
            get {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }

        /// <remarks/>
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }

        /// <remarks/>
        public MediaPolicySelection mediaPolicySelection {
            get {
                return this.mediaPolicySelectionField;
            }
            set {
                this.mediaPolicySelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
            }
        }

        /// <remarks/>
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }

        /// <remarks/>
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }

        /// <remarks/>
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }

        /// <remarks/>
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }

        /// <remarks/>
        public bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlan {
            get {
                return this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField;
            }
            set {
                this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField = value;
            }
        }

        /// <remarks/>
        public bool enableEnterpriseExtensionDialing {
            get {
                return this.enableEnterpriseExtensionDialingField;
            }
            set {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }

        /// <remarks/>
        public bool useMaxConcurrentRedirectedCalls {
            get {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }

        /// <remarks/>
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }

        /// <remarks/>
        public bool useMaxFindMeFollowMeDepth {
            get {
                return this.useMaxFindMeFollowMeDepthField;
            }
            set {
                this.useMaxFindMeFollowMeDepthField = value;
            }
        }

        /// <remarks/>
        public int maxFindMeFollowMeDepth {
            get {
                return this.maxFindMeFollowMeDepthField;
            }
            set {
                this.maxFindMeFollowMeDepthField = value;
            }
        }

        /// <remarks/>
        public int maxRedirectionDepth {
            get {
                return this.maxRedirectionDepthField;
            }
            set {
                this.maxRedirectionDepthField = value;
            }
        }

        /// <remarks/>
        public bool useMaxConcurrentFindMeFollowMeInvocations {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }

        /// <remarks/>
        public int maxConcurrentFindMeFollowMeInvocations {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
    }
}
