namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantModifyInstanceRequest16 : OCIRequest {

        private string serviceUserIdField;

        private ServiceInstanceModifyProfile serviceInstanceProfileField;

        private bool enableVideoField;

        private bool enableVideoFieldSpecified;

        private string businessHoursField;

        private string holidayScheduleNameField;

        private AutoAttendantDialingScope extensionDialingScopeField;

        private bool extensionDialingScopeFieldSpecified;

        private AutoAttendantDialingScope nameDialingScopeField;

        private bool nameDialingScopeFieldSpecified;

        private AutoAttendantNameDialingEntry nameDialingEntriesField;

        private bool nameDialingEntriesFieldSpecified;

        private AutoAttendantModifyMenu16 businessHoursMenuField;

        private AutoAttendantModifyMenu16 afterHoursMenuField;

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
        public ServiceInstanceModifyProfile serviceInstanceProfile {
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableVideoSpecified {
            get {
                return this.enableVideoFieldSpecified;
            }
            set {
                this.enableVideoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extensionDialingScopeSpecified {
            get {
                return this.extensionDialingScopeFieldSpecified;
            }
            set {
                this.extensionDialingScopeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingScopeSpecified {
            get {
                return this.nameDialingScopeFieldSpecified;
            }
            set {
                this.nameDialingScopeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingEntriesSpecified {
            get {
                return this.nameDialingEntriesFieldSpecified;
            }
            set {
                this.nameDialingEntriesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AutoAttendantModifyMenu16 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }

        /// <remarks/>
        public AutoAttendantModifyMenu16 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
    }
}
