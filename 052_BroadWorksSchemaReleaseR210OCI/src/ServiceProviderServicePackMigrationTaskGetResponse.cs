namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderServicePackMigrationTaskGetResponse : OCIDataResponse {
        
        private string taskNameField;
        
        private System.DateTime startTimestampField;
        
        private bool startTimestampFieldSpecified;
        
        private int maxDurationHoursField;
        
        private bool sendReportEmailField;
        
        private string reportDeliveryEmailAddressField;
        
        private bool abortOnErrorField;
        
        private int abortErrorThresholdField;
        
        private bool abortErrorThresholdFieldSpecified;
        
        private bool reportAllUsersField;
        
        private bool automaticallyIncrementServiceQuantityField;
        
        private int errorCountField;
        
        private ServicePackMigrationTaskStatus statusField;
        
        private int groupsProcessedField;
        
        private int groupsTotalField;
        
        private int usersProcessedField;
        
        private int usersTotalField;
        
        private ServicePackMigrationTaskUserSelectionType userSelectionTypeField;
        
        private string reportFilePathNameField;
        
        private OCITable groupTableField;
        
        private string[] userSelectionServicePackNameField;
        
        private UserService[] userSelectionServiceNameField;
        
        private string[] removeServicePackNameField;
        
        private UserService[] removeServiceNameField;
        
        private string[] assignServicePackNameField;
        
        private UserService[] assignServiceNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string taskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime startTimestamp {
            get {
                return this.startTimestampField;
            }
            set {
                this.startTimestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimestampSpecified {
            get {
                return this.startTimestampFieldSpecified;
            }
            set {
                this.startTimestampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxDurationHours {
            get {
                return this.maxDurationHoursField;
            }
            set {
                this.maxDurationHoursField = value;
            }
        }
        
        /// <remarks/>
        public bool sendReportEmail {
            get {
                return this.sendReportEmailField;
            }
            set {
                this.sendReportEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportDeliveryEmailAddress {
            get {
                return this.reportDeliveryEmailAddressField;
            }
            set {
                this.reportDeliveryEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public bool abortOnError {
            get {
                return this.abortOnErrorField;
            }
            set {
                this.abortOnErrorField = value;
            }
        }
        
        /// <remarks/>
        public int abortErrorThreshold {
            get {
                return this.abortErrorThresholdField;
            }
            set {
                this.abortErrorThresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abortErrorThresholdSpecified {
            get {
                return this.abortErrorThresholdFieldSpecified;
            }
            set {
                this.abortErrorThresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool reportAllUsers {
            get {
                return this.reportAllUsersField;
            }
            set {
                this.reportAllUsersField = value;
            }
        }
        
        /// <remarks/>
        public bool automaticallyIncrementServiceQuantity {
            get {
                return this.automaticallyIncrementServiceQuantityField;
            }
            set {
                this.automaticallyIncrementServiceQuantityField = value;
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
        public ServicePackMigrationTaskStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public int groupsProcessed {
            get {
                return this.groupsProcessedField;
            }
            set {
                this.groupsProcessedField = value;
            }
        }
        
        /// <remarks/>
        public int groupsTotal {
            get {
                return this.groupsTotalField;
            }
            set {
                this.groupsTotalField = value;
            }
        }
        
        /// <remarks/>
        public int usersProcessed {
            get {
                return this.usersProcessedField;
            }
            set {
                this.usersProcessedField = value;
            }
        }
        
        /// <remarks/>
        public int usersTotal {
            get {
                return this.usersTotalField;
            }
            set {
                this.usersTotalField = value;
            }
        }
        
        /// <remarks/>
        public ServicePackMigrationTaskUserSelectionType userSelectionType {
            get {
                return this.userSelectionTypeField;
            }
            set {
                this.userSelectionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportFilePathName {
            get {
                return this.reportFilePathNameField;
            }
            set {
                this.reportFilePathNameField = value;
            }
        }
        
        /// <remarks/>
        public OCITable groupTable {
            get {
                return this.groupTableField;
            }
            set {
                this.groupTableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userSelectionServicePackName", DataType="token")]
        public string[] userSelectionServicePackName {
            get {
                return this.userSelectionServicePackNameField;
            }
            set {
                this.userSelectionServicePackNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userSelectionServiceName")]
        public UserService[] userSelectionServiceName {
            get {
                return this.userSelectionServiceNameField;
            }
            set {
                this.userSelectionServiceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("removeServicePackName", DataType="token")]
        public string[] removeServicePackName {
            get {
                return this.removeServicePackNameField;
            }
            set {
                this.removeServicePackNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("removeServiceName")]
        public UserService[] removeServiceName {
            get {
                return this.removeServiceNameField;
            }
            set {
                this.removeServiceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assignServicePackName", DataType="token")]
        public string[] assignServicePackName {
            get {
                return this.assignServicePackNameField;
            }
            set {
                this.assignServicePackNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assignServiceName")]
        public UserService[] assignServiceName {
            get {
                return this.assignServiceNameField;
            }
            set {
                this.assignServiceNameField = value;
            }
        }
    }
}
