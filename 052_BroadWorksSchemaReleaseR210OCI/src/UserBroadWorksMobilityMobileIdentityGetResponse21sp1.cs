namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserBroadWorksMobilityMobileIdentityGetResponse21sp1 : OCIDataResponse {
        
        private string descriptionField;
        
        private bool isPrimaryField;
        
        private bool enableAlertingField;
        
        private bool alertAgentCallsField;
        
        private bool alertClickToDialCallsField;
        
        private bool alertGroupPagingCallsField;
        
        private bool useMobilityCallingLineIDField;
        
        private bool enableDiversionInhibitorField;
        
        private bool requireAnswerConfirmationField;
        
        private bool broadworksCallControlField;
        
        private BroadWorksMobilityUserSettingLevel useSettingLevelField;
        
        private bool denyCallOriginationsField;
        
        private bool denyCallTerminationsField;
        
        private BroadWorksMobilityPhoneToRing devicesToRingField;
        
        private bool includeSharedCallAppearanceField;
        
        private bool includeBroadworksAnywhereField;
        
        private bool includeExecutiveAssistantField;
        
        private string[] mobileNumberAlertedField;
        
        private bool enableCallAnchoringField;
        
        private ScheduleGlobalKey timeScheduleField;
        
        private ScheduleGlobalKey holidayScheduleField;
        
        private AccessDeviceEndpointWithPortNumberRead accessDeviceEndpointField;
        
        private string outboundAlternateNumberField;
        
        private bool enableDirectRoutingField;
        
        private bool markCDRAsEnterpriseGroupCallsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool isPrimary {
            get {
                return this.isPrimaryField;
            }
            set {
                this.isPrimaryField = value;
            }
        }
        
        /// <remarks/>
        public bool enableAlerting {
            get {
                return this.enableAlertingField;
            }
            set {
                this.enableAlertingField = value;
            }
        }
        
        /// <remarks/>
        public bool alertAgentCalls {
            get {
                return this.alertAgentCallsField;
            }
            set {
                this.alertAgentCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool alertClickToDialCalls {
            get {
                return this.alertClickToDialCallsField;
            }
            set {
                this.alertClickToDialCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool alertGroupPagingCalls {
            get {
                return this.alertGroupPagingCallsField;
            }
            set {
                this.alertGroupPagingCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMobilityCallingLineID {
            get {
                return this.useMobilityCallingLineIDField;
            }
            set {
                this.useMobilityCallingLineIDField = value;
            }
        }
        
        /// <remarks/>
        public bool enableDiversionInhibitor {
            get {
                return this.enableDiversionInhibitorField;
            }
            set {
                this.enableDiversionInhibitorField = value;
            }
        }
        
        /// <remarks/>
        public bool requireAnswerConfirmation {
            get {
                return this.requireAnswerConfirmationField;
            }
            set {
                this.requireAnswerConfirmationField = value;
            }
        }
        
        /// <remarks/>
        public bool broadworksCallControl {
            get {
                return this.broadworksCallControlField;
            }
            set {
                this.broadworksCallControlField = value;
            }
        }
        
        /// <remarks/>
        public BroadWorksMobilityUserSettingLevel useSettingLevel {
            get {
                return this.useSettingLevelField;
            }
            set {
                this.useSettingLevelField = value;
            }
        }
        
        /// <remarks/>
        public bool denyCallOriginations {
            get {
                return this.denyCallOriginationsField;
            }
            set {
                this.denyCallOriginationsField = value;
            }
        }
        
        /// <remarks/>
        public bool denyCallTerminations {
            get {
                return this.denyCallTerminationsField;
            }
            set {
                this.denyCallTerminationsField = value;
            }
        }
        
        /// <remarks/>
        public BroadWorksMobilityPhoneToRing devicesToRing {
            get {
                return this.devicesToRingField;
            }
            set {
                this.devicesToRingField = value;
            }
        }
        
        /// <remarks/>
        public bool includeSharedCallAppearance {
            get {
                return this.includeSharedCallAppearanceField;
            }
            set {
                this.includeSharedCallAppearanceField = value;
            }
        }
        
        /// <remarks/>
        public bool includeBroadworksAnywhere {
            get {
                return this.includeBroadworksAnywhereField;
            }
            set {
                this.includeBroadworksAnywhereField = value;
            }
        }
        
        /// <remarks/>
        public bool includeExecutiveAssistant {
            get {
                return this.includeExecutiveAssistantField;
            }
            set {
                this.includeExecutiveAssistantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mobileNumberAlerted", DataType="token")]
        public string[] mobileNumberAlerted {
            get {
                return this.mobileNumberAlertedField;
            }
            set {
                this.mobileNumberAlertedField = value;
            }
        }
        
        /// <remarks/>
        public bool enableCallAnchoring {
            get {
                return this.enableCallAnchoringField;
            }
            set {
                this.enableCallAnchoringField = value;
            }
        }
        
        /// <remarks/>
        public ScheduleGlobalKey timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        /// <remarks/>
        public ScheduleGlobalKey holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointWithPortNumberRead accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundAlternateNumber {
            get {
                return this.outboundAlternateNumberField;
            }
            set {
                this.outboundAlternateNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool enableDirectRouting {
            get {
                return this.enableDirectRoutingField;
            }
            set {
                this.enableDirectRoutingField = value;
            }
        }
        
        /// <remarks/>
        public bool markCDRAsEnterpriseGroupCalls {
            get {
                return this.markCDRAsEnterpriseGroupCallsField;
            }
            set {
                this.markCDRAsEnterpriseGroupCallsField = value;
            }
        }
    }
}
