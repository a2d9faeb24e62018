namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPushNotificationParametersGetResponse : BroadWorksSchema.Release.R21_0.OCI.OCIDataResponse {
        
        private bool enforceAllowedApplicationListField;
        
        private int maximumRegistrationsPerUserField;
        
        private int maximumRegistrationAgeDaysField;
        
        /// <remarks/>
        public bool enforceAllowedApplicationList {
            get {
                return this.enforceAllowedApplicationListField;
            }
            set {
                this.enforceAllowedApplicationListField = value;
            }
        }
        
        /// <remarks/>
        public int maximumRegistrationsPerUser {
            get {
                return this.maximumRegistrationsPerUserField;
            }
            set {
                this.maximumRegistrationsPerUserField = value;
            }
        }
        
        /// <remarks/>
        public int maximumRegistrationAgeDays {
            get {
                return this.maximumRegistrationAgeDaysField;
            }
            set {
                this.maximumRegistrationAgeDaysField = value;
            }
        }
    }
}
