namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallProcessingGetPolicyResponse14 : OCIDataResponse
    {
        private bool useMaxSimultaneousCallsField;
        private int maxSimultaneousCallsField;
        private bool useMaxSimultaneousVideoCallsField;
        private int maxSimultaneousVideoCallsField;
        private bool useMaxCallTimeForAnsweredCallsField;
        private int maxCallTimeForAnsweredCallsMinutesField;
        private bool useMaxCallTimeForUnansweredCallsField;
        private int maxCallTimeForUnansweredCallsMinutesField;
        private MediaPolicySelection mediaPolicySelectionField;
        private string supportedMediaSetNameField;
        private NetworkUsageSelection networkUsageSelectionField;
        private bool enforceGroupCallingLineIdentityRestrictionField;
        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        private string conferenceURIField;
        private int maxConferencePartiesField;
        
        public bool useMaxSimultaneousCalls
        {
            get
            {
                return this.useMaxSimultaneousCallsField;
            }
            set
            {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        public int maxSimultaneousCalls
        {
            get
            {
                return this.maxSimultaneousCallsField;
            }
            set
            {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        public bool useMaxSimultaneousVideoCalls
        {
            get
            {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set
            {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        public int maxSimultaneousVideoCalls
        {
            get
            {
                return this.maxSimultaneousVideoCallsField;
            }
            set
            {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        public bool useMaxCallTimeForAnsweredCalls
        {
            get
            {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set
            {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        public int maxCallTimeForAnsweredCallsMinutes
        {
            get
            {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set
            {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        public bool useMaxCallTimeForUnansweredCalls
        {
            get
            {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set
            {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        public int maxCallTimeForUnansweredCallsMinutes
        {
            get
            {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set
            {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        public MediaPolicySelection mediaPolicySelection
        {
            get
            {
                return this.mediaPolicySelectionField;
            }
            set
            {
                this.mediaPolicySelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string supportedMediaSetName
        {
            get
            {
                return this.supportedMediaSetNameField;
            }
            set
            {
                this.supportedMediaSetNameField = value;
            }
        }
        
        public NetworkUsageSelection networkUsageSelection
        {
            get
            {
                return this.networkUsageSelectionField;
            }
            set
            {
                this.networkUsageSelectionField = value;
            }
        }
        
        public bool enforceGroupCallingLineIdentityRestriction
        {
            get
            {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set
            {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool enforceEnterpriseCallingLineIdentityRestriction
        {
            get
            {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set
            {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string conferenceURI
        {
            get
            {
                return this.conferenceURIField;
            }
            set
            {
                this.conferenceURIField = value;
            }
        }
        
        public int maxConferenceParties
        {
            get
            {
                return this.maxConferencePartiesField;
            }
            set
            {
                this.maxConferencePartiesField = value;
            }
        }
    }
}
