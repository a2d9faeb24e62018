namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPushNotificationParametersModifyRequest : OCIRequest {
        
        private bool enforceAllowedApplicationListField;
        
        private bool enforceAllowedApplicationListFieldSpecified;
        
        private int maximumRegistrationsPerUserField;
        
        private bool maximumRegistrationsPerUserFieldSpecified;
        
        private int maximumRegistrationAgeDaysField;
        
        private bool maximumRegistrationAgeDaysFieldSpecified;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceAllowedApplicationListSpecified {
            get {
                return this.enforceAllowedApplicationListFieldSpecified;
            }
            set {
                this.enforceAllowedApplicationListFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximumRegistrationsPerUserSpecified {
            get {
                return this.maximumRegistrationsPerUserFieldSpecified;
            }
            set {
                this.maximumRegistrationsPerUserFieldSpecified = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximumRegistrationAgeDaysSpecified {
            get {
                return this.maximumRegistrationAgeDaysFieldSpecified;
            }
            set {
                this.maximumRegistrationAgeDaysFieldSpecified = value;
            }
        }
    }
}
