namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserGroupNightForwardingGetResponse : OCIDataResponse {
        
        private GroupNightForwardingUserServiceActivationMode nightForwardingField;
        
        private GroupNightForwardingGroupServiceActivationMode groupNightForwardingField;
        
        private TimeSchedule businessHoursField;
        
        private HolidaySchedule holidayScheduleField;
        
        /// <remarks/>
        public GroupNightForwardingUserServiceActivationMode nightForwarding {
            get {
                return this.nightForwardingField;
            }
            set {
                this.nightForwardingField = value;
            }
        }
        
        /// <remarks/>
        public GroupNightForwardingGroupServiceActivationMode groupNightForwarding {
            get {
                return this.groupNightForwardingField;
            }
            set {
                this.groupNightForwardingField = value;
            }
        }
        
        /// <remarks/>
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        /// <remarks/>
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
    }
}
