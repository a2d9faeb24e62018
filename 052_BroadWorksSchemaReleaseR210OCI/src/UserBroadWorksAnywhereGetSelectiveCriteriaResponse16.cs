namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to UserBroadWorksAnywhereGetSelectiveCriteriaRequest16.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksAnywhereGetSelectiveCriteriaResponse16 : OCIDataResponse
    {
        private TimeSchedule timeScheduleField;
        private HolidaySchedule holidayScheduleField;
        private bool blacklistedField;
        private CriteriaFromDn fromDnCriteriaField;
        public TimeSchedule timeSchedule
        {
            get
            {
                return timeScheduleField;
            }
            set
            {
                timeScheduleField = value;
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
        public bool blacklisted
        {
            get
            {
                return blacklistedField;
            }
            set
            {
                blacklistedField = value;
            }
        }
        public CriteriaFromDn fromDnCriteria
        {
            get
            {
                return fromDnCriteriaField;
            }
            set
            {
                fromDnCriteriaField = value;
            }
        }
    }
}
