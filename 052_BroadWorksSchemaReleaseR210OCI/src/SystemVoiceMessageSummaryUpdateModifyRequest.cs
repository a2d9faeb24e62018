namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessageSummaryUpdateModifyRequest : OCIRequest {
        
        private bool sendSavedAndUrgentMWIOnNotificationField;
        
        private bool sendSavedAndUrgentMWIOnNotificationFieldSpecified;
        
        private bool sendMessageSummaryUpdateOnRegisterField;
        
        private bool sendMessageSummaryUpdateOnRegisterFieldSpecified;
        
        private int minTimeBetweenMWIOnRegisterField;
        
        private bool minTimeBetweenMWIOnRegisterFieldSpecified;
        
        /// <remarks/>
        public bool sendSavedAndUrgentMWIOnNotification {
            get {
                return this.sendSavedAndUrgentMWIOnNotificationField;
            }
            set {
                this.sendSavedAndUrgentMWIOnNotificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendSavedAndUrgentMWIOnNotificationSpecified {
            get {
                return this.sendSavedAndUrgentMWIOnNotificationFieldSpecified;
            }
            set {
                this.sendSavedAndUrgentMWIOnNotificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool sendMessageSummaryUpdateOnRegister {
            get {
                return this.sendMessageSummaryUpdateOnRegisterField;
            }
            set {
                this.sendMessageSummaryUpdateOnRegisterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendMessageSummaryUpdateOnRegisterSpecified {
            get {
                return this.sendMessageSummaryUpdateOnRegisterFieldSpecified;
            }
            set {
                this.sendMessageSummaryUpdateOnRegisterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int minTimeBetweenMWIOnRegister {
            get {
                return this.minTimeBetweenMWIOnRegisterField;
            }
            set {
                this.minTimeBetweenMWIOnRegisterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minTimeBetweenMWIOnRegisterSpecified {
            get {
                return this.minTimeBetweenMWIOnRegisterFieldSpecified;
            }
            set {
                this.minTimeBetweenMWIOnRegisterFieldSpecified = value;
            }
        }
    }
}
