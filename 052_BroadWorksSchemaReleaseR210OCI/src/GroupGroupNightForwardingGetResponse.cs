namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupGroupNightForwardingGetResponse : OCIDataResponse {
        
        private GroupNightForwardingGroupServiceActivationMode nightForwardingField;
        
        private TimeSchedule businessHoursField;
        
        private HolidaySchedule holidayScheduleField;
        
        private string forwardToPhoneNumberField;
        
        /// <remarks/>
        public GroupNightForwardingGroupServiceActivationMode nightForwarding {
            get {
                return this.nightForwardingField;
            }
            set {
                this.nightForwardingField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
            }
        }
    }
}
