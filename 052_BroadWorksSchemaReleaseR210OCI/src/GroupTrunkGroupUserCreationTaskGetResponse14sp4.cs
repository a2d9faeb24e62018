using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// ResponseToGroupTrunkGroupUserCreationTaskGetRequest14sp4.
    /// 
    /// The response is either a GroupTrunkGroupUserCreationTaskGetResponse14sp4 or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupTrunkGroupUserCreationTaskGetResponse14sp4 : OCIDataResponse {
        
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

        private string reportFileKeyField;

        public TrunkGroupUserCreationUserIdFormat userIdFormat {
            get {
                return this.userIdFormatField;
            }
            set {
                this.userIdFormatField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string userIdDomain {
            get {
                return this.userIdDomainField;
            }
            set {
                this.userIdDomainField = value;
            }
        }

        public bool populateExtension {
            get {
                return this.populateExtensionField;
            }
            set {
                this.populateExtensionField = value;
            }
        }

        public TrunkGroupUserCreationSIPURIFormat linePortFormat {
            get {
                return this.linePortFormatField;
            }
            set {
                this.linePortFormatField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string linePortDomain {
            get {
                return this.linePortDomainField;
            }
            set {
                this.linePortDomainField = value;
            }
        }

        public bool populateContact {
            get {
                return this.populateContactField;
            }
            set {
                this.populateContactField = value;
            }
        }

        public TrunkGroupUserCreationSIPURIFormat contactFormat {
            get {
                return this.contactFormatField;
            }
            set {
                this.contactFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public bool contactFormatSpecified {
            get {
                return this.contactFormatFieldSpecified;
            }
            set {
                this.contactFormatFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string contactDomain {
            get {
                return this.contactDomainField;
            }
            set {
                this.contactDomainField = value;
            }
        }

        public int usersCreated {
            get {
                return this.usersCreatedField;
            }
            set {
                this.usersCreatedField = value;
            }
        }

        public int totalUsersToCreate {
            get {
                return this.totalUsersToCreateField;
            }
            set {
                this.totalUsersToCreateField = value;
            }
        }

        public int errorCount {
            get {
                return this.errorCountField;
            }
            set {
                this.errorCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElement("servicePackName", DataType="token")]
        public string[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("userServiceName")]
        public UserService[] userServiceName {
            get {
                return this.userServiceNameField;
            }
            set {
                this.userServiceNameField = value;
            }
        }

        public TrunkGroupUserCreationTaskStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public TrunkGroupUserCreationMode userCreationMode {
            get {
                return this.userCreationModeField;
            }
            set {
                this.userCreationModeField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string taskSummary {
            get {
                return this.taskSummaryField;
            }
            set {
                this.taskSummaryField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string reportFileKey {
            get {
                return this.reportFileKeyField;
            }
            set {
                this.reportFileKeyField = value;
            }
        }
    }
}
