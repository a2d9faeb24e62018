namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMeetMeConferencingGetInstanceResponse19sp1 : OCIDataResponse {
        
        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;
        
        private MeetMeConferencingConferencePorts allocatedPortsField;
        
        private string networkClassOfServiceField;
        
        private int securityPinLengthField;
        
        private bool allowIndividualOutDialField;
        
        private string operatorNumberField;
        
        private OCITable conferenceHostUserTableField;
        
        private bool playWarningPromptField;
        
        private int conferenceEndWarningPromptMinutesField;
        
        private bool enableMaxConferenceDurationField;
        
        private MeetMeConferencingConferenceDuration maxConferenceDurationMinutesField;
        
        private MeetMeConferencingConferenceDuration maxScheduledConferenceDurationMinutesField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string operatorNumber {
            get {
                return this.operatorNumberField;
            }
            set {
                this.operatorNumberField = value;
            }
        }
        
        /// <remarks/>
        public OCITable conferenceHostUserTable {
            get {
                return this.conferenceHostUserTableField;
            }
            set {
                this.conferenceHostUserTableField = value;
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
