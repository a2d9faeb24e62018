namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserLDAPIntegrationGetDirectoryListResponse : OCIDataResponse
    {
        private OCITable ldapEntryTableField;

        private string searchLabelField;

        private bool hasMoreEntriesField;

        private int lastPageNumberField;

        private bool lastPageNumberFieldSpecified;

        /// <remarks/>
        public OCITable ldapEntryTable
        {
            get
            {
                return this.ldapEntryTableField;
            }
            set
            {
                this.ldapEntryTableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string searchLabel
        {
            get
            {
                return this.searchLabelField;
            }
            set
            {
                this.searchLabelField = value;
            }
        }

        /// <remarks/>
        public bool hasMoreEntries
        {
            get
            {
                return this.hasMoreEntriesField;
            }
            set
            {
                this.hasMoreEntriesField = value;
            }
        }

        /// <remarks/>
        public int lastPageNumber
        {
            get
            {
                return this.lastPageNumberField;
            }
            set
            {
                this.lastPageNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastPageNumberSpecified
        {
            get
            {
                return this.lastPageNumberFieldSpecified;
            }
            set
            {
                this.lastPageNumberFieldSpecified = value;
            }
        }
    }
}
