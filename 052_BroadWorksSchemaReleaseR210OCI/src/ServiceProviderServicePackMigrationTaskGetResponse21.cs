namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderServicePackMigrationTaskGetResponse21 : OCIDataResponse {
            
            private string taskNameField;
            
            private System.DateTime startTimestampField;
            
            private bool startTimestampFieldSpecified;
            
            private System.DateTime actualStartTimestampField;
            
            private bool actualStartTimestampFieldSpecified;
            
            private int expireAfterNumHoursField;
            
            private int maxDurationHoursField;
            
            private bool sendReportEmailField;
            
            private string reportDeliveryEmailAddressField;
            
            private bool abortOnErrorField;
            
            private int abortErrorThresholdField;
            
            private bool abortErrorThresholdFieldSpecified;
            
            private bool reportAllUsersField;
            
            private bool automaticallyIncrementServiceQuantityField;
            
            private int errorCountField;
            
            private ServicePackMigrationTaskStatus21 statusField;
            
            private int groupsProcessedField;
            
            private int groupsTotalField;
            
            private int usersProcessedField;
            
            private int usersTotalField;
            
            private ServicePackMigrationTaskUserSelectionType userSelectionTypeField;
            
            private string reportFilePathNameField;
            
            private object itemField;
            
            private string[] userSelectionServicePackNameField;
            
            private UserService[] userSelectionServiceNameField;
            
            private string[] removeServicePackNameField;
            
            private UserService[] removeServiceNameField;
            
            private string[] assignServicePackNameField;
            
            private UserService[] assignServiceNameField;
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string taskName {
                get {
                    return this.taskNameField;
                }
                set {
                    this.taskNameField = value;
                }
            }
            
            public System.DateTime startTimestamp {
                get {
                    return this.startTimestampField;
                }
                set {
                    this.startTimestampField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool startTimestampSpecified {
                get {
                    return this.startTimestampFieldSpecified;
                }
                set {
                    this.startTimestampFieldSpecified = value;
                }
            }
            
            public System.DateTime actualStartTimestamp {
                get {
                    return this.actualStartTimestampField;
                }
                set {
                    this.actualStartTimestampField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool actualStartTimestampSpecified {
                get {
                    return this.actualStartTimestampFieldSpecified;
                }
                set {
                    this.actualStartTimestampFieldSpecified = value;
                }
            }
            
            public int expireAfterNumHours {
                get {
                    return this.expireAfterNumHoursField;
                }
                set {
                    this.expireAfterNumHoursField = value;
                }
            }
            
            public int maxDurationHours {
                get {
                    return this.maxDurationHoursField;
                }
                set {
                    this.maxDurationHoursField = value;
                }
            }
            
            public bool sendReportEmail {
                get {
                    return this.sendReportEmailField;
                }
                set {
                    this.sendReportEmailField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string reportDeliveryEmailAddress {
                get {
                    return this.reportDeliveryEmailAddressField;
                }
                set {
                    this.reportDeliveryEmailAddressField = value;
                }
            }
            
            public bool abortOnError {
                get {
                    return this.abortOnErrorField;
                }
                set {
                    this.abortOnErrorField = value;
                }
            }
            
            public int abortErrorThreshold {
                get {
                    return this.abortErrorThresholdField;
                }
                set {
                    this.abortErrorThresholdField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool abortErrorThresholdSpecified {
                get {
                    return this.abortErrorThresholdFieldSpecified;
                }
                set {
                    this.abortErrorThresholdFieldSpecified = value;
                }
            }
            
            public bool reportAllUsers {
                get {
                    return this.reportAllUsersField;
                }
                set {
                    this.reportAllUsersField = value;
                }
            }
            
            public bool automaticallyIncrementServiceQuantity {
                get {
                    return this.automaticallyIncrementServiceQuantityField;
                }
                set {
                    this.automaticallyIncrementServiceQuantityField = value;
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
            
            public ServicePackMigrationTaskStatus21 status {
                get {
                    return this.statusField;
                }
                set {
                    this.statusField = value;
                }
            }
            
            public int groupsProcessed {
                get {
                    return this.groupsProcessedField;
                }
                set {
                    this.groupsProcessedField = value;
                }
            }
            
            public int groupsTotal {
                get {
                    return this.groupsTotalField;
                }
                set {
                    this.groupsTotalField = value;
                }
            }
            
            public int usersProcessed {
                get {
                    return this.usersProcessedField;
                }
                set {
                    this.usersProcessedField = value;
                }
            }
            
            public int usersTotal {
                get {
                    return this.usersTotalField;
                }
                set {
                    this.usersTotalField = value;
                }
            }
            
            public ServicePackMigrationTaskUserSelectionType userSelectionType {
                get {
                    return this.userSelectionTypeField;
                }
                set {
                    this.userSelectionTypeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string reportFilePathName {
                get {
                    return this.reportFilePathNameField;
                }
                set {
                    this.reportFilePathNameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("groupTable", typeof(OCITable))]
            [System.Xml.Serialization.XmlElementAttribute("migrateAllGroups", typeof(bool))]
            public object Item {
                get {
                    return this.itemField;
                }
                set {
                    this.itemField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("userSelectionServicePackName", DataType="token")]
            public string[] userSelectionServicePackName {
                get {
                    return this.userSelectionServicePackNameField;
                }
                set {
                    this.userSelectionServicePackNameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("userSelectionServiceName")]
            public UserService[] userSelectionServiceName {
                get {
                    return this.userSelectionServiceNameField;
                }
                set {
                    this.userSelectionServiceNameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("removeServicePackName", DataType="token")]
            public string[] removeServicePackName {
                get {
                    return this.removeServicePackNameField;
                }
                set {
                    this.removeServicePackNameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("removeServiceName")]
            public UserService[] removeServiceName {
                get {
                    return this.removeServiceNameField;
                }
                set {
                    this.removeServiceNameField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("assignServicePackName", DataType="token")]
            public string[] assignServicePackName {
                get {
                    return this.assignServicePackNameField;
                }
                set {
                    this.assignServicePackNameField = value;
                }
            }
            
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
