namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSessionAuditGetResponse17sp3 : OCIDataResponse {
        
        private bool isAuditActiveField;
        
        private int auditIntervalSecondsField;
        
        private int auditTimeoutSecondsField;
        
        private bool releaseCallOnAuditFailureField;
        
        private bool isSIPRefreshAllowedOnAuditField;
        
        private bool allowUpdateForSIPRefreshField;
        
        private bool isSIPSessionTimerActiveField;
        
        private int sipSessionExpiresMinimumSecondsField;
        
        private bool enforceSIPSessionExpiresMaximumField;
        
        private int sipSessionExpiresMaximumSecondsField;
        
        private int sipSessionExpiresTimerSecondsField;
        
        private bool alwaysUseSessionTimerWhenSupportedField;
        
        private SessionTimerRefresher preferredSessionTimerRefresherField;
        
        private bool enableEmergencyCallAlarmTimerField;
        
        private int emergencyCallAlarmMinutesField;
        
        private bool enableEmergencyCallCleanupTimerField;
        
        private int emergencyCallCleanupMinutesField;
        
        /// <remarks/>
        public bool isAuditActive {
            get {
                return this.isAuditActiveField;
            }
            set {
                this.isAuditActiveField = value;
            }
        }
        
        /// <remarks/>
        public int auditIntervalSeconds {
            get {
                return this.auditIntervalSecondsField;
            }
            set {
                this.auditIntervalSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int auditTimeoutSeconds {
            get {
                return this.auditTimeoutSecondsField;
            }
            set {
                this.auditTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool releaseCallOnAuditFailure {
            get {
                return this.releaseCallOnAuditFailureField;
            }
            set {
                this.releaseCallOnAuditFailureField = value;
            }
        }
        
        /// <remarks/>
        public bool isSIPRefreshAllowedOnAudit {
            get {
                return this.isSIPRefreshAllowedOnAuditField;
            }
            set {
                this.isSIPRefreshAllowedOnAuditField = value;
            }
        }
        
        /// <remarks/>
        public bool allowUpdateForSIPRefresh {
            get {
                return this.allowUpdateForSIPRefreshField;
            }
            set {
                this.allowUpdateForSIPRefreshField = value;
            }
        }
        
        /// <remarks/>
        public bool isSIPSessionTimerActive {
            get {
                return this.isSIPSessionTimerActiveField;
            }
            set {
                this.isSIPSessionTimerActiveField = value;
            }
        }
        
        /// <remarks/>
        public int sipSessionExpiresMinimumSeconds {
            get {
                return this.sipSessionExpiresMinimumSecondsField;
            }
            set {
                this.sipSessionExpiresMinimumSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool enforceSIPSessionExpiresMaximum {
            get {
                return this.enforceSIPSessionExpiresMaximumField;
            }
            set {
                this.enforceSIPSessionExpiresMaximumField = value;
            }
        }
        
        /// <remarks/>
        public int sipSessionExpiresMaximumSeconds {
            get {
                return this.sipSessionExpiresMaximumSecondsField;
            }
            set {
                this.sipSessionExpiresMaximumSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int sipSessionExpiresTimerSeconds {
            get {
                return this.sipSessionExpiresTimerSecondsField;
            }
            set {
                this.sipSessionExpiresTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool alwaysUseSessionTimerWhenSupported {
            get {
                return this.alwaysUseSessionTimerWhenSupportedField;
            }
            set {
                this.alwaysUseSessionTimerWhenSupportedField = value;
            }
        }
        
        /// <remarks/>
        public SessionTimerRefresher preferredSessionTimerRefresher {
            get {
                return this.preferredSessionTimerRefresherField;
            }
            set {
                this.preferredSessionTimerRefresherField = value;
            }
        }
        
        /// <remarks/>
        public bool enableEmergencyCallAlarmTimer {
            get {
                return this.enableEmergencyCallAlarmTimerField;
            }
            set {
                this.enableEmergencyCallAlarmTimerField = value;
            }
        }
        
        /// <remarks/>
        public int emergencyCallAlarmMinutes {
            get {
                return this.emergencyCallAlarmMinutesField;
            }
            set {
                this.emergencyCallAlarmMinutesField = value;
            }
        }
        
        /// <remarks/>
        public bool enableEmergencyCallCleanupTimer {
            get {
                return this.enableEmergencyCallCleanupTimerField;
            }
            set {
                this.enableEmergencyCallCleanupTimerField = value;
            }
        }
        
        /// <remarks/>
        public int emergencyCallCleanupMinutes {
            get {
                return this.emergencyCallCleanupMinutesField;
            }
            set {
                this.emergencyCallCleanupMinutesField = value;
            }
        }
    }
}
