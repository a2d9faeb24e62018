namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemAuthenticationLockoutSettingsGetResponse : OCIDataResponse {
        
        private int counterResetIntervalDaysField;
        
        private int counterResetHourField;
        
        private int counterResetMinuteField;
        
        private bool emergencySIPBypassAllowedField;
        
        public int counterResetIntervalDays {
            get {
                return this.counterResetIntervalDaysField;
            }
            set {
                this.counterResetIntervalDaysField = value;
            }
        }
        
        public int counterResetHour {
            get {
                return this.counterResetHourField;
            }
            set {
                this.counterResetHourField = value;
            }
        }
        
        public int counterResetMinute {
            get {
                return this.counterResetMinuteField;
            }
            set {
                this.counterResetMinuteField = value;
            }
        }
        
        public bool emergencySIPBypassAllowed {
            get {
                return this.emergencySIPBypassAllowedField;
            }
            set {
                this.emergencySIPBypassAllowedField = value;
            }
        }
    }
}
