namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserModifyRequest17sp4 : OCIRequest {
        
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
        
        private string oldPasswordField;
        
        private string newPasswordField;
        
        private DepartmentKey departmentField;
        
        private string languageField;
        
        private string timeZoneField;
        
        private string[] sipAliasListField;
        
        private UserModifyRequest17sp4Endpoint endpointField;
        
        private string titleField;
        
        private string pagerPhoneNumberField;
        
        private string mobilePhoneNumberField;
        
        private string emailAddressField;
        
        private string yahooIdField;
        
        private string addressLocationField;
        
        private StreetAddress addressField;
        
        private string networkClassOfServiceField;
        
        private string officeZoneNameField;
        
        private string primaryZoneNameField;
        
        private string impIdField;
        
        private string impPasswordField;
        
        private AlternateUserIdEntry[] alternateUserIdListField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        public string oldPassword {
            get {
                return this.oldPasswordField;
            }
            set {
                this.oldPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string newPassword {
            get {
                return this.newPasswordField;
            }
            set {
                this.newPasswordField = value;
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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sipAlias", DataType="token", IsNullable=false)]
        public string[] sipAliasList {
            get {
                return this.sipAliasListField;
            }
            set {
                this.sipAliasListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public UserModifyRequest17sp4Endpoint endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string pagerPhoneNumber {
            get {
                return this.pagerPhoneNumberField;
            }
            set {
                this.pagerPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string mobilePhoneNumber {
            get {
                return this.mobilePhoneNumberField;
            }
            set {
                this.mobilePhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string yahooId {
            get {
                return this.yahooIdField;
            }
            set {
                this.yahooIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string officeZoneName {
            get {
                return this.officeZoneNameField;
            }
            set {
                this.officeZoneNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string primaryZoneName {
            get {
                return this.primaryZoneNameField;
            }
            set {
                this.primaryZoneNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string impId {
            get {
                return this.impIdField;
            }
            set {
                this.impIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string impPassword {
            get {
                return this.impPasswordField;
            }
            set {
                this.impPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("alternateUserId", IsNullable=false)]
        public AlternateUserIdEntry[] alternateUserIdList {
            get {
                return this.alternateUserIdListField;
            }
            set {
                this.alternateUserIdListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserModifyRequest17sp4Endpoint {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accessDeviceEndpoint", typeof(AccessDeviceMultipleContactEndpointModify))]
        [System.Xml.Serialization.XmlElementAttribute("trunkAddressing", typeof(TrunkAddressingMultipleContactModify))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
