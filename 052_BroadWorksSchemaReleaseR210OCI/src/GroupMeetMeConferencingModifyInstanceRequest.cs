namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMeetMeConferencingModifyInstanceRequest : OCIRequest {

        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private MeetMeConferencingConferencePorts allocatedPortsField;
        
        private string networkClassOfServiceField;
        
        private int securityPinLengthField;
        
        private bool securityPinLengthFieldSpecified;
        
        private bool allowIndividualOutDialField;
        
        private bool allowIndividualOutDialFieldSpecified;
        
        private string operatorNumberField;
        
        private string[] conferenceHostUserIdListField;
        
        private bool playWarningPromptField;
        
        private bool playWarningPromptFieldSpecified;
        
        private int conferenceEndWarningPromptMinutesField;
        
        private bool conferenceEndWarningPromptMinutesFieldSpecified;
        
        private bool enableMaxConferenceDurationField;
        
        private bool enableMaxConferenceDurationFieldSpecified;
        
        private MeetMeConferencingConferenceDuration maxConferenceDurationMinutesField;
        
        private MeetMeConferencingConferenceDuration maxScheduledConferenceDurationMinutesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        public ServiceInstanceModifyProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferencePorts allocatedPorts {
            get {
                return this.allocatedPortsField;
            }
            set {
                this.allocatedPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        
        /// <remarks/>
        public int securityPinLength {
            get {
                return this.securityPinLengthField;
            }
            set {
                this.securityPinLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool securityPinLengthSpecified {
            get {
                return this.securityPinLengthFieldSpecified;
            }
            set {
                this.securityPinLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowIndividualOutDial {
            get {
                return this.allowIndividualOutDialField;
            }
            set {
                this.allowIndividualOutDialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowIndividualOutDialSpecified {
            get {
                return this.allowIndividualOutDialFieldSpecified;
            }
            set {
                this.allowIndividualOutDialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string operatorNumber {
            get {
                return this.operatorNumberField;
            }
            set {
                this.operatorNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType = "token", IsNullable = false)]
        public string[] conferenceHostUserIdList {
            get {
                return this.conferenceHostUserIdListField;
            }
            set {
                this.conferenceHostUserIdListField = value;
            }
        }
        
        /// <remarks/>
        public bool playWarningPrompt {
            get {
                return this.playWarningPromptField;
            }
            set {
                this.playWarningPromptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playWarningPromptSpecified {
            get {
                return this.playWarningPromptFieldSpecified;
            }
            set {
                this.playWarningPromptFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int conferenceEndWarningPromptMinutes {
            get {
                return this.conferenceEndWarningPromptMinutesField;
            }
            set {
                this.conferenceEndWarningPromptMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferenceEndWarningPromptMinutesSpecified {
            get {
                return this.conferenceEndWarningPromptMinutesFieldSpecified;
            }
            set {
                this.conferenceEndWarningPromptMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMaxConferenceDuration {
            get {
                return this.enableMaxConferenceDurationField;
            }
            set {
                this.enableMaxConferenceDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMaxConferenceDurationSpecified {
            get {
                return this.enableMaxConferenceDurationFieldSpecified;
            }
            set {
                this.enableMaxConferenceDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferenceDuration maxConferenceDurationMinutes {
            get {
                return this.maxConferenceDurationMinutesField;
            }
            set {
                this.maxConferenceDurationMinutesField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferenceDuration maxScheduledConferenceDurationMinutes {
            get {
                return this.maxScheduledConferenceDurationMinutesField;
            }
            set {
                this.maxScheduledConferenceDurationMinutesField = value;
            }
        }
    }
}
