using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UserCombinedGetResponse : OCIDataResponse
    {
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string userIdField;
        
        private string lastNameField;
        
        private string firstNameField;

        private string callingLineIdLastNameField;
        
        private string callingLineIdFirstNameField;

        private NameDialingName nameDialingNameField;
        
        private string hiraganaLastNameField;
        
        private string hiraganaFirstNameField;
        
        private string phoneNumberField;
        
        private string extensionField;

        private string callingLineIdPhoneNumberField;

        private DepartmentKey departmentField;

        private string departmentFullPathField;

        private string languageField;
        
        private string timeZoneField;

        private string timeZoneDisplayNameField;
        
        private string defaultAliasField;
        
        private string[] aliasField;

        private AccessDeviceMultipleIdentityEndpointWithType accessDeviceEndpointField;
        
        private AccessDeviceMultipleIdentityEndpointWithType[] sharedCallAppearanceAccessDeviceEndpointField;
        
        private string titleField;
        
        private string pagerPhoneNumberField;
        
        private string mobilePhoneNumberField;
        
        private string emailAddressField;

        private string yahooIdField;

        private string addressLocationField;

        private StreetAddress addressField;
        
        private string countryCodeField;
        
        private string nationalPrefixField;
        
        private string networkClassOfServiceField;
        
        private string officeZoneNameField;
        
        private string primaryZoneNameField;
        
        private string impIdField;

        private UserService[] serviceNameField;

        private string[] servicePackNameField;

        private ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelectionField;
        
        private bool thirdPartyVoiceMailServerSelectionFieldSpecified;
        
        private string thirdPartyVoiceMailServerUserServerField;
        
        private ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdTypeField;
        
        private bool thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;
        
        private string thirdPartyVoiceMailMailboxURLField;

        [XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }

        [XmlElementAttribute(DataType="token")]
        public string callingLineIdLastName {
            get {
                return this.callingLineIdLastNameField;
            }
            set {
                this.callingLineIdLastNameField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string callingLineIdFirstName {
            get {
                return this.callingLineIdFirstNameField;
            }
            set {
                this.callingLineIdFirstNameField = value;
            }
        }

        public NameDialingName nameDialingName {
            get {
                return this.nameDialingNameField;
            }
            set {
                this.nameDialingNameField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string hiraganaLastName {
            get {
                return this.hiraganaLastNameField;
            }
            set {
                this.hiraganaLastNameField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string hiraganaFirstName {
            get {
                return this.hiraganaFirstNameField;
            }
            set {
                this.hiraganaFirstNameField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }

        [XmlElementAttribute(DataType="token")]
        public string callingLineIdPhoneNumber {
            get {
                return this.callingLineIdPhoneNumberField;
            }
            set {
                this.callingLineIdPhoneNumberField = value;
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

        [XmlElementAttribute(DataType="token")]
        public string departmentFullPath {
            get {
                return this.departmentFullPathField;
            }
            set {
                this.departmentFullPathField = value;
            }
        }

        [XmlElementAttribute(DataType="token")]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }

        [XmlElementAttribute(DataType="token")]
        public string timeZoneDisplayName {
            get {
                return this.timeZoneDisplayNameField;
            }
            set {
                this.timeZoneDisplayNameField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string defaultAlias {
            get {
                return this.defaultAliasField;
            }
            set {
                this.defaultAliasField = value;
            }
        }
        
        [XmlElementAttribute("alias", DataType="token")]
        public string[] alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }

        public AccessDeviceMultipleIdentityEndpointWithType accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
        
        [XmlElementAttribute("sharedCallAppearanceAccessDeviceEndpoint")]
        public AccessDeviceMultipleIdentityEndpointWithType[] sharedCallAppearanceAccessDeviceEndpoint {
            get {
                return this.sharedCallAppearanceAccessDeviceEndpointField;
            }
            set {
                this.sharedCallAppearanceAccessDeviceEndpointField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string pagerPhoneNumber {
            get {
                return this.pagerPhoneNumberField;
            }
            set {
                this.pagerPhoneNumberField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string mobilePhoneNumber {
            get {
                return this.mobilePhoneNumberField;
            }
            set {
                this.mobilePhoneNumberField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }

        [XmlElementAttribute(DataType="token")]
        public string yahooId {
            get {
                return this.yahooIdField;
            }
            set {
                this.yahooIdField = value;
            }
        }

        [XmlElementAttribute(DataType="token")]
        public string addressLocation {
            get {
                return this.addressLocationField;
            }
            set {
                this.addressLocationField = value;
            }
        }

        public StreetAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [XmlElementAttribute(DataType="NMTOKEN")]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string nationalPrefix {
            get {
                return this.nationalPrefixField;
            }
            set {
                this.nationalPrefixField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string officeZoneName {
            get {
                return this.officeZoneNameField;
            }
            set {
                this.officeZoneNameField = value;
            }
        }

        [XmlElementAttribute(DataType="token")]
        public string primaryZoneName {
            get {
                return this.primaryZoneNameField;
            }
            set {
                this.primaryZoneNameField = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string impId {
            get {
                return this.impIdField;
            }
            set {
                this.impIdField = value;
            }
        }

        [XmlElementAttribute("serviceName")]
        public UserService[] serviceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }

        [XmlElementAttribute("servicePackName", DataType="token")]
        public string[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }

        public ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelection {
            get {
                return this.thirdPartyVoiceMailServerSelectionField;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerSelectionSpecified {
            get {
                return this.thirdPartyVoiceMailServerSelectionFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string thirdPartyVoiceMailServerUserServer {
            get {
                return this.thirdPartyVoiceMailServerUserServerField;
            }
            set {
                this.thirdPartyVoiceMailServerUserServerField = value;
            }
        }
        
        public ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdType {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeField;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerMailboxIdTypeSpecified {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="token")]
        public string thirdPartyVoiceMailMailboxURL {
            get {
                return this.thirdPartyVoiceMailMailboxURLField;
            }
            set {
                this.thirdPartyVoiceMailMailboxURLField = value;
            }
        }
    }
}
