namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantAddInstanceRequest16 : OCIRequest {

        private string serviceProviderIdField;

        private string groupIdField;

        private string serviceUserIdField;

        private ServiceInstanceAddProfile serviceInstanceProfileField;

        private bool enableVideoField;

        private string businessHoursField;

        private string holidayScheduleNameField;

        private AutoAttendantDialingScope extensionDialingScopeField;

        private AutoAttendantDialingScope nameDialingScopeField;

        private AutoAttendantNameDialingEntry nameDialingEntriesField;

        private AutoAttendantAddMenu16 businessHoursMenuField;

        private AutoAttendantAddMenu16 afterHoursMenuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        /// <remarks/>
        public ServiceInstanceAddProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }

        /// <remarks/>
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string holidayScheduleName {
            get {
                return this.holidayScheduleNameField;
            }
            set {
                this.holidayScheduleNameField = value;
            }
        }

        /// <remarks/>
        public AutoAttendantDialingScope extensionDialingScope {
            get {
                return this.extensionDialingScopeField;
            }
            set {
                this.extensionDialingScopeField = value;
            }
        }

        /// <remarks/>
        public AutoAttendantDialingScope nameDialingScope {
            get {
                return this.nameDialingScopeField;
            }
            set {
                this.nameDialingScopeField = value;
            }
        }

        /// <remarks/>
        public AutoAttendantNameDialingEntry nameDialingEntries {
            get {
                return this.nameDialingEntriesField;
            }
            set {
                this.nameDialingEntriesField = value;
            }
        }

        /// <remarks/>
        public AutoAttendantAddMenu16 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }

        /// <remarks/>
        public AutoAttendantAddMenu16 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
    }
}
