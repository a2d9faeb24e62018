namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCombinedAddRequest : OCIRequest {
        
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
        
        private string passwordField;
        
        private DepartmentKey departmentField;
        
        private string languageField;
        
        private string timeZoneField;
        
        private string[] aliasField;
        
        private CombinedAccessDeviceMultipleIdentityEndpointAdd accessDeviceEndpointField;
        
        private CombinedSharedCallAppearanceAccessDeviceMultipleIdentityEndpoint[] sharedCallAppearanceAccessDeviceEndpointField;
        
        private string titleField;
        
        private string pagerPhoneNumberField;
        
        private string mobilePhoneNumberField;
        
        private string emailAddressField;
        
        private string yahooIdField;
        
        private string addressLocationField;
        
        private StreetAddress addressField;
        
        private string networkClassOfServiceField;
        
        private CombinedUserServiceAssignment[] serviceNameField;
        
        private CombinedServicePackAssignment[] servicePackNameField;
        
        private ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelectionField;
        
        private bool thirdPartyVoiceMailServerSelectionFieldSpecified;
        
        private string thirdPartyVoiceMailServerUserServerField;
        
        private ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdTypeField;
        
        private bool thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;
        
        private string thirdPartyVoiceMailMailboxURLField;
        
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
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdLastName {
            get {
                return this.callingLineIdLastNameField;
            }
            set {
                this.callingLineIdLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdFirstName {
            get {
                return this.callingLineIdFirstNameField;
            }
            set {
                this.callingLineIdFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public NameDialingName nameDialingName {
            get {
                return this.nameDialingNameField;
            }
            set {
                this.nameDialingNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hiraganaLastName {
            get {
                return this.hiraganaLastNameField;
            }
            set {
                this.hiraganaLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hiraganaFirstName {
            get {
                return this.hiraganaFirstNameField;
            }
            set {
                this.hiraganaFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdPhoneNumber {
            get {
                return this.callingLineIdPhoneNumberField;
            }
            set {
                this.callingLineIdPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", DataType="token")]
        public string[] alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public CombinedAccessDeviceMultipleIdentityEndpointAdd accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sharedCallAppearanceAccessDeviceEndpoint")]
        public CombinedSharedCallAppearanceAccessDeviceMultipleIdentityEndpoint[] sharedCallAppearanceAccessDeviceEndpoint {
            get {
                return this.sharedCallAppearanceAccessDeviceEndpointField;
            }
            set {
                this.sharedCallAppearanceAccessDeviceEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pagerPhoneNumber {
            get {
                return this.pagerPhoneNumberField;
            }
            set {
                this.pagerPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilePhoneNumber {
            get {
                return this.mobilePhoneNumberField;
            }
            set {
                this.mobilePhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string yahooId {
            get {
                return this.yahooIdField;
            }
            set {
                this.yahooIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string addressLocation {
            get {
                return this.addressLocationField;
            }
            set {
                this.addressLocationField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceName")]
        public CombinedUserServiceAssignment[] serviceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("servicePackName")]
        public CombinedServicePackAssignment[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
        
        /// <remarks/>
        public ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelection {
            get {
                return this.thirdPartyVoiceMailServerSelectionField;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerSelectionSpecified {
            get {
                return this.thirdPartyVoiceMailServerSelectionFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string thirdPartyVoiceMailServerUserServer {
            get {
                return this.thirdPartyVoiceMailServerUserServerField;
            }
            set {
                this.thirdPartyVoiceMailServerUserServerField = value;
            }
        }
        
        /// <remarks/>
        public ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdType {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeField;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerMailboxIdTypeSpecified {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
