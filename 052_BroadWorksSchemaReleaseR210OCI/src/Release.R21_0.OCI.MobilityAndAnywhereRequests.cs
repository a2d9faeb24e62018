namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksMobilityModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private BroadWorksMobilityPhoneToRing phonesToRingField;
        
        private bool phonesToRingFieldSpecified;
        
        private string mobilePhoneNumberField;
        
        private bool alertClickToDialCallsField;
        
        private bool alertClickToDialCallsFieldSpecified;
        
        private bool alertGroupPagingCallsField;
        
        private bool alertGroupPagingCallsFieldSpecified;
        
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
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BroadWorksMobilityPhoneToRing phonesToRing {
            get {
                return this.phonesToRingField;
            }
            set {
                this.phonesToRingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phonesToRingSpecified {
            get {
                return this.phonesToRingFieldSpecified;
            }
            set {
                this.phonesToRingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string mobilePhoneNumber {
            get {
                return this.mobilePhoneNumberField;
            }
            set {
                this.mobilePhoneNumberField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksMobilityGetRequest : OCIRequest {
        
        private string userIdField;
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityServiceAccessCodeModifyRequest : OCIRequest {
        
        private string countryCodeField;
        
        private string serviceAccessCodeField;
        
        private string descriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceAccessCode {
            get {
                return this.serviceAccessCodeField;
            }
            set {
                this.serviceAccessCodeField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityServiceAccessCodeGetListRequest : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityServiceAccessCodeDeleteRequest : OCIRequest {
        
        private string countryCodeField;
        
        private string serviceAccessCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceAccessCode {
            get {
                return this.serviceAccessCodeField;
            }
            set {
                this.serviceAccessCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityServiceAccessCodeAddRequest : OCIRequest {
        
        private string serviceAccessCodeField;
        
        private string countryCodeField;
        
        private string descriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceAccessCode {
            get {
                return this.serviceAccessCodeField;
            }
            set {
                this.serviceAccessCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityModifyRequest17sp4 : OCIRequest {
        
        private bool enableLocationServicesField;
        
        private bool enableLocationServicesFieldSpecified;
        
        private bool enableMSRNLookupField;
        
        private bool enableMSRNLookupFieldSpecified;
        
        private bool enableMobileStateCheckingField;
        
        private bool enableMobileStateCheckingFieldSpecified;
        
        private bool denyCallOriginationsField;
        
        private bool denyCallOriginationsFieldSpecified;
        
        private bool denyCallTerminationsField;
        
        private bool denyCallTerminationsFieldSpecified;
        
        private int imrnTimeoutMillisecondsField;
        
        private bool imrnTimeoutMillisecondsFieldSpecified;
        
        private string scfSignalingNetAddressField;
        
        private System.Nullable<int> scfSignalingPortField;
        
        private bool scfSignalingPortFieldSpecified;
        
        private int refreshPeriodSecondsField;
        
        private bool refreshPeriodSecondsFieldSpecified;
        
        private int maxConsecutiveFailuresField;
        
        private bool maxConsecutiveFailuresFieldSpecified;
        
        private int maxResponseWaitTimeMillisecondsField;
        
        private bool maxResponseWaitTimeMillisecondsFieldSpecified;
        
        /// <remarks/>
        public bool enableLocationServices {
            get {
                return this.enableLocationServicesField;
            }
            set {
                this.enableLocationServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLocationServicesSpecified {
            get {
                return this.enableLocationServicesFieldSpecified;
            }
            set {
                this.enableLocationServicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMSRNLookup {
            get {
                return this.enableMSRNLookupField;
            }
            set {
                this.enableMSRNLookupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMSRNLookupSpecified {
            get {
                return this.enableMSRNLookupFieldSpecified;
            }
            set {
                this.enableMSRNLookupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMobileStateChecking {
            get {
                return this.enableMobileStateCheckingField;
            }
            set {
                this.enableMobileStateCheckingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMobileStateCheckingSpecified {
            get {
                return this.enableMobileStateCheckingFieldSpecified;
            }
            set {
                this.enableMobileStateCheckingFieldSpecified = value;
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
        public int imrnTimeoutMilliseconds {
            get {
                return this.imrnTimeoutMillisecondsField;
            }
            set {
                this.imrnTimeoutMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imrnTimeoutMillisecondsSpecified {
            get {
                return this.imrnTimeoutMillisecondsFieldSpecified;
            }
            set {
                this.imrnTimeoutMillisecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string scfSignalingNetAddress {
            get {
                return this.scfSignalingNetAddressField;
            }
            set {
                this.scfSignalingNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> scfSignalingPort {
            get {
                return this.scfSignalingPortField;
            }
            set {
                this.scfSignalingPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scfSignalingPortSpecified {
            get {
                return this.scfSignalingPortFieldSpecified;
            }
            set {
                this.scfSignalingPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int refreshPeriodSeconds {
            get {
                return this.refreshPeriodSecondsField;
            }
            set {
                this.refreshPeriodSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool refreshPeriodSecondsSpecified {
            get {
                return this.refreshPeriodSecondsFieldSpecified;
            }
            set {
                this.refreshPeriodSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxConsecutiveFailures {
            get {
                return this.maxConsecutiveFailuresField;
            }
            set {
                this.maxConsecutiveFailuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConsecutiveFailuresSpecified {
            get {
                return this.maxConsecutiveFailuresFieldSpecified;
            }
            set {
                this.maxConsecutiveFailuresFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxResponseWaitTimeMilliseconds {
            get {
                return this.maxResponseWaitTimeMillisecondsField;
            }
            set {
                this.maxResponseWaitTimeMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxResponseWaitTimeMillisecondsSpecified {
            get {
                return this.maxResponseWaitTimeMillisecondsFieldSpecified;
            }
            set {
                this.maxResponseWaitTimeMillisecondsFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityGetRequest17sp4 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityGetIMRNListRequest : OCIRequest {
        
        private SearchCriteriaIMRN[] searchCriteriaIMRNField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaIMRN")]
        public SearchCriteriaIMRN[] searchCriteriaIMRN {
            get {
                return this.searchCriteriaIMRNField;
            }
            set {
                this.searchCriteriaIMRNField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityDeleteIMRNListRequest : OCIRequest {
        
        private string[] imrnNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("imrnNumber", DataType="token")]
        public string[] imrnNumber {
            get {
                return this.imrnNumberField;
            }
            set {
                this.imrnNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityAddIMRNListRequest : OCIRequest {
        
        private string[] imrnNumberField;
        
        private DNRange[] numberRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("imrnNumber", DataType="token")]
        public string[] imrnNumber {
            get {
                return this.imrnNumberField;
            }
            set {
                this.imrnNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numberRange")]
        public DNRange[] numberRange {
            get {
                return this.numberRangeField;
            }
            set {
                this.numberRangeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderBroadWorksMobilityModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private BroadWorksMobilityServiceProviderSettingLevel useSettingLevelField;
        
        private bool useSettingLevelFieldSpecified;
        
        private bool enableLocationServicesField;
        
        private bool enableLocationServicesFieldSpecified;
        
        private bool enableMSRNLookupField;
        
        private bool enableMSRNLookupFieldSpecified;
        
        private bool enableMobileStateCheckingField;
        
        private bool enableMobileStateCheckingFieldSpecified;
        
        private bool denyCallOriginationsField;
        
        private bool denyCallOriginationsFieldSpecified;
        
        private bool denyCallTerminationsField;
        
        private bool denyCallTerminationsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        public BroadWorksMobilityServiceProviderSettingLevel useSettingLevel {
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
        public bool enableLocationServices {
            get {
                return this.enableLocationServicesField;
            }
            set {
                this.enableLocationServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLocationServicesSpecified {
            get {
                return this.enableLocationServicesFieldSpecified;
            }
            set {
                this.enableLocationServicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMSRNLookup {
            get {
                return this.enableMSRNLookupField;
            }
            set {
                this.enableMSRNLookupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMSRNLookupSpecified {
            get {
                return this.enableMSRNLookupFieldSpecified;
            }
            set {
                this.enableMSRNLookupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMobileStateChecking {
            get {
                return this.enableMobileStateCheckingField;
            }
            set {
                this.enableMobileStateCheckingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMobileStateCheckingSpecified {
            get {
                return this.enableMobileStateCheckingFieldSpecified;
            }
            set {
                this.enableMobileStateCheckingFieldSpecified = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderBroadWorksMobilityGetRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupBroadWorksMobilityModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private BroadWorksMobilityGroupSettingLevel useSettingLevelField;
        
        private bool useSettingLevelFieldSpecified;
        
        private bool enableLocationServicesField;
        
        private bool enableLocationServicesFieldSpecified;
        
        private bool enableMSRNLookupField;
        
        private bool enableMSRNLookupFieldSpecified;
        
        private bool enableMobileStateCheckingField;
        
        private bool enableMobileStateCheckingFieldSpecified;
        
        private bool denyCallOriginationsField;
        
        private bool denyCallOriginationsFieldSpecified;
        
        private bool denyCallTerminationsField;
        
        private bool denyCallTerminationsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public BroadWorksMobilityGroupSettingLevel useSettingLevel {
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
        public bool enableLocationServices {
            get {
                return this.enableLocationServicesField;
            }
            set {
                this.enableLocationServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLocationServicesSpecified {
            get {
                return this.enableLocationServicesFieldSpecified;
            }
            set {
                this.enableLocationServicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMSRNLookup {
            get {
                return this.enableMSRNLookupField;
            }
            set {
                this.enableMSRNLookupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMSRNLookupSpecified {
            get {
                return this.enableMSRNLookupFieldSpecified;
            }
            set {
                this.enableMSRNLookupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMobileStateChecking {
            get {
                return this.enableMobileStateCheckingField;
            }
            set {
                this.enableMobileStateCheckingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMobileStateCheckingSpecified {
            get {
                return this.enableMobileStateCheckingFieldSpecified;
            }
            set {
                this.enableMobileStateCheckingFieldSpecified = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupBroadWorksMobilityGetRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksAnywhereModifySelectiveCriteriaRequest : OCIRequest {
        
        private string userIdField;
        
        private string phoneNumberField;
        
        private string criteriaNameField;
        
        private string newCriteriaNameField;
        
        private TimeSchedule timeScheduleField;
        
        private CriteriaFromDnModify fromDnCriteriaField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool blacklistedField;
        
        private bool blacklistedFieldSpecified;
        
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
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newCriteriaName {
            get {
                return this.newCriteriaNameField;
            }
            set {
                this.newCriteriaNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        /// <remarks/>
        public CriteriaFromDnModify fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        public bool blacklisted {
            get {
                return this.blacklistedField;
            }
            set {
                this.blacklistedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blacklistedSpecified {
            get {
                return this.blacklistedFieldSpecified;
            }
            set {
                this.blacklistedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksAnywhereModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private bool alertAllLocationsForClickToDialCallsField;
        
        private bool alertAllLocationsForClickToDialCallsFieldSpecified;
        
        private bool alertAllLocationsForGroupPagingCallsField;
        
        private bool alertAllLocationsForGroupPagingCallsFieldSpecified;
        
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
        public bool alertAllLocationsForClickToDialCalls {
            get {
                return this.alertAllLocationsForClickToDialCallsField;
            }
            set {
                this.alertAllLocationsForClickToDialCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertAllLocationsForClickToDialCallsSpecified {
            get {
                return this.alertAllLocationsForClickToDialCallsFieldSpecified;
            }
            set {
                this.alertAllLocationsForClickToDialCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool alertAllLocationsForGroupPagingCalls {
            get {
                return this.alertAllLocationsForGroupPagingCallsField;
            }
            set {
                this.alertAllLocationsForGroupPagingCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertAllLocationsForGroupPagingCallsSpecified {
            get {
                return this.alertAllLocationsForGroupPagingCallsFieldSpecified;
            }
            set {
                this.alertAllLocationsForGroupPagingCallsFieldSpecified = value;
            }
        }
    }
}
