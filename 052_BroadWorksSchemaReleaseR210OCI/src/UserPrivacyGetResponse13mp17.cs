namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserPrivacyGetResponse13mp17 : OCIDataResponse {
        
        private bool enableDirectoryPrivacyField;
        
        private bool enableAutoAttendantExtensionDialingPrivacyField;
        
        private bool enableAutoAttendantNameDialingPrivacyField;
        
        private bool enablePhoneStatusPrivacyField;
        
        private OCITable permittedMonitorUserIdTableField;
        
        /// <remarks/>
        public bool enableDirectoryPrivacy {
            get {
                return this.enableDirectoryPrivacyField;
            }
            set {
                this.enableDirectoryPrivacyField = value;
            }
        }
        
        /// <remarks/>
        public bool enableAutoAttendantExtensionDialingPrivacy {
            get {
                return this.enableAutoAttendantExtensionDialingPrivacyField;
            }
            set {
                this.enableAutoAttendantExtensionDialingPrivacyField = value;
            }
        }
        
        /// <remarks/>
        public bool enableAutoAttendantNameDialingPrivacy {
            get {
                return this.enableAutoAttendantNameDialingPrivacyField;
            }
            set {
                this.enableAutoAttendantNameDialingPrivacyField = value;
            }
        }
        
        /// <remarks/>
        public bool enablePhoneStatusPrivacy {
            get {
                return this.enablePhoneStatusPrivacyField;
            }
            set {
                this.enablePhoneStatusPrivacyField = value;
            }
        }
        
        /// <remarks/>
        public OCITable permittedMonitorUserIdTable {
            get {
                return this.permittedMonitorUserIdTableField;
            }
            set {
                this.permittedMonitorUserIdTableField = value;
            }
        }
    }
}
