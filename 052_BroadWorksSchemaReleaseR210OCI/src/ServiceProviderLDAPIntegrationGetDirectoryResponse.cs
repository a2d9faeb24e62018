namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderLDAPIntegrationGetDirectoryResponse : OCIDataResponse
    {
        private string serverNetAddressField;

        private int serverPortField;

        private string searchBaseField;

        private bool useSSLField;

        private bool requireAuthenticationField;

        private string authenticatedDNField;

        private string authenticatedPasswordField;

        private bool isSortEnabledField;

        private bool isPagedResultEnabledField;

        private string searchFilterField;

        private bool includeSearchAttributeInSearchFilterField;

        private string column1AttributeNameField;

        private string column2AttributeNameField;

        private string column3AttributeNameField;

        private string column4AttributeNameField;

        private string column1LabelField;

        private string column2LabelField;

        private string column3LabelField;

        private string column4LabelField;

        private int searchColumnField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serverNetAddress
        {
            get
            {
                return this.serverNetAddressField;
            }
            set
            {
                this.serverNetAddressField = value;
            }
        }

        /// <remarks/>
        public int serverPort
        {
            get
            {
                return this.serverPortField;
            }
            set
            {
                this.serverPortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string searchBase
        {
            get
            {
                return this.searchBaseField;
            }
            set
            {
                this.searchBaseField = value;
            }
        }

        /// <remarks/>
        public bool useSSL
        {
            get
            {
                return this.useSSLField;
            }
            set
            {
                this.useSSLField = value;
            }
        }

        /// <remarks/>
        public bool requireAuthentication
        {
            get
            {
                return this.requireAuthenticationField;
            }
            set
            {
                this.requireAuthenticationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string authenticatedDN
        {
            get
            {
                return this.authenticatedDNField;
            }
            set
            {
                this.authenticatedDNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string authenticatedPassword
        {
            get
            {
                return this.authenticatedPasswordField;
            }
            set
            {
                this.authenticatedPasswordField = value;
            }
        }

        /// <remarks/>
        public bool isSortEnabled
        {
            get
            {
                return this.isSortEnabledField;
            }
            set
            {
                this.isSortEnabledField = value;
            }
        }

        /// <remarks/>
        public bool isPagedResultEnabled
        {
            get
            {
                return this.isPagedResultEnabledField;
            }
            set
            {
                this.isPagedResultEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string searchFilter
        {
            get
            {
                return this.searchFilterField;
            }
            set
            {
                this.searchFilterField = value;
            }
        }

        /// <remarks/>
        public bool includeSearchAttributeInSearchFilter
        {
            get
            {
                return this.includeSearchAttributeInSearchFilterField;
            }
            set
            {
                this.includeSearchAttributeInSearchFilterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column1AttributeName
        {
            get
            {
                return this.column1AttributeNameField;
            }
            set
            {
                this.column1AttributeNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column2AttributeName
        {
            get
            {
                return this.column2AttributeNameField;
            }
            set
            {
                this.column2AttributeNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column3AttributeName
        {
            get
            {
                return this.column3AttributeNameField;
            }
            set
            {
                this.column3AttributeNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column4AttributeName
        {
            get
            {
                return this.column4AttributeNameField;
            }
            set
            {
                this.column4AttributeNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column1Label
        {
            get
            {
                return this.column1LabelField;
            }
            set
            {
                this.column1LabelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column2Label
        {
            get
            {
                return this.column2LabelField;
            }
            set
            {
                this.column2LabelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column3Label
        {
            get
            {
                return this.column3LabelField;
            }
            set
            {
                this.column3LabelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string column4Label
        {
            get
            {
                return this.column4LabelField;
            }
            set
            {
                this.column4LabelField = value;
            }
        }

        /// <remarks/>
        public int searchColumn
        {
            get
            {
                return this.searchColumnField;
            }
            set
            {
                this.searchColumnField = value;
            }
        }
    }
}
