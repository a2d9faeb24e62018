namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemLDAPIntegrationModifyDirectoryRequest : OCIRequest {
        
        private string serverNetAddressField;
        
        private int serverPortField;
        
        private bool serverPortFieldSpecified;
        
        private string searchBaseField;
        
        private bool useSSLField;
        
        private bool useSSLFieldSpecified;
        
        private bool requireAuthenticationField;
        
        private bool requireAuthenticationFieldSpecified;
        
        private string authenticatedDNField;
        
        private string authenticatedPasswordField;
        
        private bool isSortEnabledField;
        
        private bool isSortEnabledFieldSpecified;
        
        private bool isPagedResultEnabledField;
        
        private bool isPagedResultEnabledFieldSpecified;
        
        private string searchFilterField;
        
        private bool includeSearchAttributeInSearchFilterField;
        
        private bool includeSearchAttributeInSearchFilterFieldSpecified;
        
        private string column1AttributeNameField;
        
        private string column2AttributeNameField;
        
        private string column3AttributeNameField;
        
        private string column4AttributeNameField;

        private string column1LabelField;
        
        private string column2LabelField;
        
        private string column3LabelField;
        
        private string column4LabelField;
        
        private int searchColumnField;
        
        private bool searchColumnFieldSpecified;

        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string serverNetAddress {
            get {
                return this.serverNetAddressField;
            }
            set {
                this.serverNetAddressField = value;
            }
        }
        
        public int serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverPortSpecified {
            get {
                return this.serverPortFieldSpecified;
            }
            set {
                this.serverPortFieldSpecified = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string searchBase {
            get {
                return this.searchBaseField;
            }
            set {
                this.searchBaseField = value;
            }
        }
        
        public bool useSSL {
            get {
                return this.useSSLField;
            }
            set {
                this.useSSLField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSSLSpecified {
            get {
                return this.useSSLFieldSpecified;
            }
            set {
                this.useSSLFieldSpecified = value;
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
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requireAuthenticationSpecified {
            get {
                return this.requireAuthenticationFieldSpecified;
            }
            set {
                this.requireAuthenticationFieldSpecified = value;
            }
        }

        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string authenticatedDN {
            get {
                return this.authenticatedDNField;
            }
            set {
                this.authenticatedDNField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string authenticatedPassword {
            get {
                return this.authenticatedPasswordField;
            }
            set {
                this.authenticatedPasswordField = value;
            }
        }
        
        public bool isSortEnabled {
            get {
                return this.isSortEnabledField;
            }
            set {
                this.isSortEnabledField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSortEnabledSpecified {
            get {
                return this.isSortEnabledFieldSpecified;
            }
            set {
                this.isSortEnabledFieldSpecified = value;
            }
        }
        
        public bool isPagedResultEnabled {
            get {
                return this.isPagedResultEnabledField;
            }
            set {
                this.isPagedResultEnabledField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPagedResultEnabledSpecified {
            get {
                return this.isPagedResultEnabledFieldSpecified;
            }
            set {
                this.isPagedResultEnabledFieldSpecified = value;
            }
        }

        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string searchFilter {
            get {
                return this.searchFilterField;
            }
            set {
                this.searchFilterField = value;
            }
        }
        
        public bool includeSearchAttributeInSearchFilter {
            get {
                return this.includeSearchAttributeInSearchFilterField;
            }
            set {
                this.includeSearchAttributeInSearchFilterField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeSearchAttributeInSearchFilterSpecified {
            get {
                return this.includeSearchAttributeInSearchFilterFieldSpecified;
            }
            set {
                this.includeSearchAttributeInSearchFilterFieldSpecified = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token") ]
        public string column1AttributeName {
            get {
                return this.column1AttributeNameField;
            }
            set {
                this.column1AttributeNameField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string column2AttributeName {
            get {
                return this.column2AttributeNameField;
            }
            set {
                this.column2AttributeNameField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string column3AttributeName {
            get {
                return this.column3AttributeNameField;
            }
            set {
                this.column3AttributeNameField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string column4AttributeName {
            get {
                return this.column4AttributeNameField;
            }
            set {
                this.column4AttributeNameField = value;
            }
        }

        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string column1Label {
            get {
                return this.column1LabelField;
            }
            set {
                this.column1LabelField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string column2Label {
            get {
                return this.column2LabelField;
            }
            set {
                this.column2LabelField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string column3Label {
            get {
                return this.column3LabelField;
            }
            set {
                this.column3LabelField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true) ]
        public string column4Label {
            get {
                return this.column4LabelField;
            }
            set {
                this.column4LabelField = value;
            }
        }

        public int searchColumn {
            get {
                return this.searchColumnField;
            }
            set {
                this.searchColumnField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchColumnSpecified {
            get {
                return this.searchColumnFieldSpecified;
            }
            set {
                this.searchColumnFieldSpecified = value;
            }
        }
    }
}
