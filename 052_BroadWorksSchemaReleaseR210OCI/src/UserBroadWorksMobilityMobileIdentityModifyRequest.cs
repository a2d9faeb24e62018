namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksMobilityMobileIdentityModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private string mobileNumberField;
        
        private string descriptionField;
        
        private bool isPrimaryField;
        
        private bool isPrimaryFieldSpecified;
        
        private bool enableAlertingField;
        
        private bool enableAlertingFieldSpecified;
        
        private bool alertAgentCallsField;
        
        private bool alertAgentCallsFieldSpecified;
        
        private bool alertClickToDialCallsField;
        
        private bool alertClickToDialCallsFieldSpecified;
        
        private bool alertGroupPagingCallsField;
        
        private bool alertGroupPagingCallsFieldSpecified;
        
        private bool useMobilityCallingLineIDField;
        
        private bool useMobilityCallingLineIDFieldSpecified;
        
        private bool enableDiversionInhibitorField;
        
        private bool enableDiversionInhibitorFieldSpecified;
        
        private bool requireAnswerConfirmationField;
        
        private bool requireAnswerConfirmationFieldSpecified;
        
        private bool broadworksCallControlField;
        
        private bool broadworksCallControlFieldSpecified;
        
        private BroadWorksMobilityUserSettingLevel useSettingLevelField;
        
        private bool useSettingLevelFieldSpecified;
        
        private bool denyCallOriginationsField;
        
        private bool denyCallOriginationsFieldSpecified;
        
        private bool denyCallTerminationsField;
        
        private bool denyCallTerminationsFieldSpecified;
        
        private BroadWorksMobilityPhoneToRing devicesToRingField;
        
        private bool devicesToRingFieldSpecified;
        
        private bool includeSharedCallAppearanceField;
        
        private bool includeSharedCallAppearanceFieldSpecified;
        
        private bool includeBroadworksAnywhereField;
        
        private bool includeBroadworksAnywhereFieldSpecified;
        
        private bool includeExecutiveAssistantField;
        
        private bool includeExecutiveAssistantFieldSpecified;
        
        private string[] mobileNumbersAlertedField;
        
        private bool enableCallAnchoringField;
        
        private bool enableCallAnchoringFieldSpecified;
        
        private ScheduleGlobalKey timeScheduleField;
        
        private ScheduleGlobalKey holidayScheduleField;
        
        private object itemField;
        
        private bool enableDirectRoutingField;
        
        private bool enableDirectRoutingFieldSpecified;
        
        private bool markCDRAsEnterpriseGroupCallsField;
        
        private bool markCDRAsEnterpriseGroupCallsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobileNumber {
            get {
                return this.mobileNumberField;
            }
            set {
                this.mobileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrimarySpecified {
            get {
                return this.isPrimaryFieldSpecified;
            }
            set {
                this.isPrimaryFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAlertingSpecified {
            get {
                return this.enableAlertingFieldSpecified;
            }
            set {
                this.enableAlertingFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertAgentCallsSpecified {
            get {
                return this.alertAgentCallsFieldSpecified;
            }
            set {
                this.alertAgentCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertClickToDialCallsSpecified {
            get {
                return this.alertClickToDialCallsFieldSpecified;
            }
            set {
                this.alertClickToDialCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertGroupPagingCallsSpecified {
            get {
                return this.alertGroupPagingCallsFieldSpecified;
            }
            set {
                this.alertGroupPagingCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMobilityCallingLineIDSpecified {
            get {
                return this.useMobilityCallingLineIDFieldSpecified;
            }
            set {
                this.useMobilityCallingLineIDFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDiversionInhibitorSpecified {
            get {
                return this.enableDiversionInhibitorFieldSpecified;
            }
            set {
                this.enableDiversionInhibitorFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requireAnswerConfirmationSpecified {
            get {
                return this.requireAnswerConfirmationFieldSpecified;
            }
            set {
                this.requireAnswerConfirmationFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool broadworksCallControlSpecified {
            get {
                return this.broadworksCallControlFieldSpecified;
            }
            set {
                this.broadworksCallControlFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSettingLevelSpecified {
            get {
                return this.useSettingLevelFieldSpecified;
            }
            set {
                this.useSettingLevelFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denyCallOriginationsSpecified {
            get {
                return this.denyCallOriginationsFieldSpecified;
            }
            set {
                this.denyCallOriginationsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denyCallTerminationsSpecified {
            get {
                return this.denyCallTerminationsFieldSpecified;
            }
            set {
                this.denyCallTerminationsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool devicesToRingSpecified {
            get {
                return this.devicesToRingFieldSpecified;
            }
            set {
                this.devicesToRingFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeSharedCallAppearanceSpecified {
            get {
                return this.includeSharedCallAppearanceFieldSpecified;
            }
            set {
                this.includeSharedCallAppearanceFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeBroadworksAnywhereSpecified {
            get {
                return this.includeBroadworksAnywhereFieldSpecified;
            }
            set {
                this.includeBroadworksAnywhereFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeExecutiveAssistantSpecified {
            get {
                return this.includeExecutiveAssistantFieldSpecified;
            }
            set {
                this.includeExecutiveAssistantFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("mobileNumber", DataType="token", IsNullable=false)]
        public string[] mobileNumbersAlerted {
            get {
                return this.mobileNumbersAlertedField;
            }
            set {
                this.mobileNumbersAlertedField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCallAnchoringSpecified {
            get {
                return this.enableCallAnchoringFieldSpecified;
            }
            set {
                this.enableCallAnchoringFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ScheduleGlobalKey timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ScheduleGlobalKey holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accessDeviceEndpoint", typeof(AccessDeviceEndpointModify), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("outboundAlternateNumber", typeof(string), DataType="token", IsNullable=true)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDirectRoutingSpecified {
            get {
                return this.enableDirectRoutingFieldSpecified;
            }
            set {
                this.enableDirectRoutingFieldSpecified = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool markCDRAsEnterpriseGroupCallsSpecified {
            get {
                return this.markCDRAsEnterpriseGroupCallsFieldSpecified;
            }
            set {
                this.markCDRAsEnterpriseGroupCallsFieldSpecified = value;
            }
        }
    }
}
