namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCombinedGetResponse : OCIDataResponse {
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string defaultDomainField;
        
        private int userLimitField;
        
        private int userCountField;
        
        private string groupNameField;
        
        private string callingLineIdNameField;
        
        private string callingLineIdPhoneNumberField;
        
        private string callingLineIdDisplayPhoneNumberField;
        
        private string timeZoneField;
        
        private string timeZoneDisplayNameField;
        
        private string locationDialingCodeField;
        
        private Contact contactField;
        
        private StreetAddress addressField;
        
        private GroupService[] authorizedGroupServicesField;
        
        private UserService[] authorizedUserServicesField;
        
        private string[] authorizedServicePacksField;
        
        private OCITable networkClassOfServiceTableField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDomain {
            get {
                return this.defaultDomainField;
            }
            set {
                this.defaultDomainField = value;
            }
        }
        
        public int userLimit {
            get {
                return this.userLimitField;
            }
            set {
                this.userLimitField = value;
            }
        }
        
        public int userCount {
            get {
                return this.userCountField;
            }
            set {
                this.userCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdName {
            get {
                return this.callingLineIdNameField;
            }
            set {
                this.callingLineIdNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdPhoneNumber {
            get {
                return this.callingLineIdPhoneNumberField;
            }
            set {
                this.callingLineIdPhoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdDisplayPhoneNumber {
            get {
                return this.callingLineIdDisplayPhoneNumberField;
            }
            set {
                this.callingLineIdDisplayPhoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeZoneDisplayName {
            get {
                return this.timeZoneDisplayNameField;
            }
            set {
                this.timeZoneDisplayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string locationDialingCode {
            get {
                return this.locationDialingCodeField;
            }
            set {
                this.locationDialingCodeField = value;
            }
        }
        
        public Contact contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("authorizedGroupServices")]
        public GroupService[] authorizedGroupServices {
            get {
                return this.authorizedGroupServicesField;
            }
            set {
                this.authorizedGroupServicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("authorizedUserServices")]
        public UserService[] authorizedUserServices {
            get {
                return this.authorizedUserServicesField;
            }
            set {
                this.authorizedUserServicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("authorizedServicePacks", DataType="token")]
        public string[] authorizedServicePacks {
            get {
                return this.authorizedServicePacksField;
            }
            set {
                this.authorizedServicePacksField = value;
            }
        }
        
        public OCITable networkClassOfServiceTable {
            get {
                return this.networkClassOfServiceTableField;
            }
            set {
                this.networkClassOfServiceTableField = value;
            }
        }
    }
}
