using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantModifyInstanceRequest17sp1 : OCIRequest {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get;
            set;
        }

        /// <remarks/>
        public ServiceInstanceModifyProfile serviceInstanceProfile {
            get;
            set;
        }

        /// <remarks/>
        public bool enableVideo {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableVideoSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public TimeSchedule businessHours {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public HolidaySchedule holidaySchedule {
            get;
            set;
        }

        /// <remarks/>
        public AutoAttendantDialingScope extensionDialingScope {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extensionDialingScopeSpecified {
            get;
            set;
        }

        /// <remarks/>
        public AutoAttendantDialingScope nameDialingScope {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingScopeSpecified {
            get;
            set;
        }

        /// <remarks/>
        public AutoAttendantNameDialingEntry nameDialingEntries {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingEntriesSpecified {
            get;
            set;
        }

        /// <remarks/>
        public AutoAttendantModifyMenu16 businessHoursMenu {
            get;
            set;
        }

        /// <remarks/>
        public AutoAttendantModifyMenu16 afterHoursMenu {
            get;
            set;
        }

        /// <remarks/>
        public AutoAttendantModifyMenu16 holidayMenu {
            get;
            set;
        }
    }
}
