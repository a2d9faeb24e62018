namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMeetMeConferencingAddInstanceRequest19 : OCIRequest {

        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private ServiceInstanceAddProfile serviceInstanceProfileField;
        
        private MeetMeConferencingConferencePorts allocatedPortsField;
        
        private string networkClassOfServiceField;
        
        private int securityPinLengthField;
        
        private bool allowIndividualOutDialField;
        
        private string operatorNumberField;
        
        private string[] conferenceHostUserIdField;
        
        private bool playWarningPromptField;
        
        private int conferenceEndWarningPromptMinutesField;
        
        private bool enableMaxConferenceDurationField;
        
        private MeetMeConferencingConferenceDuration maxConferenceDurationMinutesField;
        
        private MeetMeConferencingConferenceDuration maxScheduledConferenceDurationMinutesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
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
        public ServiceInstanceAddProfile serviceInstanceProfile {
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
        public bool allowIndividualOutDial {
            get {
                return this.allowIndividualOutDialField;
            }
            set {
                this.allowIndividualOutDialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string operatorNumber {
            get {
                return this.operatorNumberField;
            }
            set {
                this.operatorNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("conferenceHostUserId", DataType = "token")]
        public string[] conferenceHostUserId {
            get {
                return this.conferenceHostUserIdField;
            }
            set {
                this.conferenceHostUserIdField = value;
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
        public int conferenceEndWarningPromptMinutes {
            get {
                return this.conferenceEndWarningPromptMinutesField;
            }
            set {
                this.conferenceEndWarningPromptMinutesField = value;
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
