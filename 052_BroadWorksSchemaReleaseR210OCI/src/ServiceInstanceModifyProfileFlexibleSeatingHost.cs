namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceInstanceModifyProfileFlexibleSeatingHost {
        
        private string nameField;
        
        private string callingLineIdLastNameField;
        
        private string callingLineIdFirstNameField;
        
        private string hiraganaLastNameField;
        
        private string hiraganaFirstNameField;
        
        private string phoneNumberField;
        
        private string extensionField;
        
        private string passwordField;
        
        private DepartmentKey departmentField;
        
        private string languageField;
        
        private string timeZoneField;
        
        private string callingLineIdPhoneNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdLastName {
            get {
                return this.callingLineIdLastNameField;
            }
            set {
                this.callingLineIdLastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdFirstName {
            get {
                return this.callingLineIdFirstNameField;
            }
            set {
                this.callingLineIdFirstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hiraganaLastName {
            get {
                return this.hiraganaLastNameField;
            }
            set {
                this.hiraganaLastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hiraganaFirstName {
            get {
                return this.hiraganaFirstNameField;
            }
            set {
                this.hiraganaFirstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string callingLineIdPhoneNumber {
            get {
                return this.callingLineIdPhoneNumberField;
            }
            set {
                this.callingLineIdPhoneNumberField = value;
            }
        }
    }
}
