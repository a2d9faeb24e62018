namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupUserCreationTaskGetResponse : OCIDataResponse {
        
        private TrunkGroupUserCreationUserIdFormat userIdFormatField;
        
        private string userIdDomainField;
        
        private bool populateExtensionField;
        
        private TrunkGroupUserCreationSIPURIFormat linePortFormatField;
        
        private string linePortDomainField;
        
        private bool populateContactField;
        
        private TrunkGroupUserCreationSIPURIFormat contactFormatField;
        
        private bool contactFormatFieldSpecified;
        
        private string contactDomainField;
        
        private int usersCreatedField;
        
        private int totalUsersToCreateField;
        
        private int errorCountField;
        
        private string[] servicePackNameField;
        
        private UserService[] userServiceNameField;
        
        private TrunkGroupUserCreationTaskStatus statusField;
        
        private TrunkGroupUserCreationMode userCreationModeField;
        
        private string taskSummaryField;
        
        /// <remarks/>
        public TrunkGroupUserCreationUserIdFormat userIdFormat {
            get {
                return this.userIdFormatField;
            }
            set {
                this.userIdFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userIdDomain {
            get {
                return this.userIdDomainField;
            }
            set {
                this.userIdDomainField = value;
            }
        }
        
        /// <remarks/>
        public bool populateExtension {
            get {
                return this.populateExtensionField;
            }
            set {
                this.populateExtensionField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupUserCreationSIPURIFormat linePortFormat {
            get {
                return this.linePortFormatField;
            }
            set {
                this.linePortFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string linePortDomain {
            get {
                return this.linePortDomainField;
            }
            set {
                this.linePortDomainField = value;
            }
        }
        
        /// <remarks/>
        public bool populateContact {
            get {
                return this.populateContactField;
            }
            set {
                this.populateContactField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupUserCreationSIPURIFormat contactFormat {
            get {
                return this.contactFormatField;
            }
            set {
                this.contactFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contactFormatSpecified {
            get {
                return this.contactFormatFieldSpecified;
            }
            set {
                this.contactFormatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string contactDomain {
            get {
                return this.contactDomainField;
            }
            set {
                this.contactDomainField = value;
            }
        }
        
        /// <remarks/>
        public int usersCreated {
            get {
                return this.usersCreatedField;
            }
            set {
                this.usersCreatedField = value;
            }
        }
        
        /// <remarks/>
        public int totalUsersToCreate {
            get {
                return this.totalUsersToCreateField;
            }
            set {
                this.totalUsersToCreateField = value;
            }
        }
        
        /// <remarks/>
        public int errorCount {
            get {
                return this.errorCountField;
            }
            set {
                this.errorCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("servicePackName", DataType="token")]
        public string[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userServiceName")]
        public UserService[] userServiceName {
            get {
                return this.userServiceNameField;
            }
            set {
                this.userServiceNameField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupUserCreationTaskStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public TrunkGroupUserCreationMode userCreationMode {
            get {
                return this.userCreationModeField;
            }
            set {
                this.userCreationModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string taskSummary {
            get {
                return this.taskSummaryField;
            }
            set {
                this.taskSummaryField = value;
            }
        }
    }
}
