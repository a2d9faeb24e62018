namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to GroupAutoAttendantGetInstanceRequest19.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantGetInstanceResponse19 : OCIDataResponse
    {
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        private AutoAttendantType typeField;
        private bool enableVideoField;
        private TimeSchedule businessHoursField;
        private HolidaySchedule holidayScheduleField;
        private AutoAttendantDialingScope extensionDialingScopeField;
        private AutoAttendantDialingScope nameDialingScopeField;
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        private AutoAttendantReadMenu19 businessHoursMenuField;
        private AutoAttendantReadMenu19 afterHoursMenuField;
        private AutoAttendantReadMenu19 holidayMenuField;
        public ServiceInstanceReadProfile17 serviceInstanceProfile
        {
            get
            {
                return serviceInstanceProfileField;
            }
            set
            {
                serviceInstanceProfileField = value;
            }
        }
        public AutoAttendantType type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }
        public bool enableVideo
        {
            get
            {
                return enableVideoField;
            }
            set
            {
                enableVideoField = value;
            }
        }
        public TimeSchedule businessHours
        {
            get
            {
                return businessHoursField;
            }
            set
            {
                businessHoursField = value;
            }
        }
        public HolidaySchedule holidaySchedule
        {
            get
            {
                return holidayScheduleField;
            }
            set
            {
                holidayScheduleField = value;
            }
        }
        public AutoAttendantDialingScope extensionDialingScope
        {
            get
            {
                return extensionDialingScopeField;
            }
            set
            {
                extensionDialingScopeField = value;
            }
        }
        public AutoAttendantDialingScope nameDialingScope
        {
            get
            {
                return nameDialingScopeField;
            }
            set
            {
                nameDialingScopeField = value;
            }
        }
        public AutoAttendantNameDialingEntry nameDialingEntries
        {
            get
            {
                return nameDialingEntriesField;
            }
            set
            {
                nameDialingEntriesField = value;
            }
        }
        public AutoAttendantReadMenu19 businessHoursMenu
        {
            get
            {
                return businessHoursMenuField;
            }
            set
            {
                businessHoursMenuField = value;
            }
        }
        public AutoAttendantReadMenu19 afterHoursMenu
        {
            get
            {
                return afterHoursMenuField;
            }
            set
            {
                afterHoursMenuField = value;
            }
        }
        public AutoAttendantReadMenu19 holidayMenu
        {
            get
            {
                return holidayMenuField;
            }
            set
            {
                holidayMenuField = value;
            }
        }
    }
}
