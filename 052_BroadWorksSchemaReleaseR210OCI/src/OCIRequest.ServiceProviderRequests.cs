using System;
using System.Runtime;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderDialableCallerIDCriteriaAddRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string prefixDigitsField;
        
        private string[] matchCallTypeField;
        
        private string[] matchAlternateCallIndicatorField;
        
        private bool matchLocalCategoryField;
        
        private bool matchNationalCategoryField;
        
        private bool matchInterlataCategoryField;
        
        private bool matchIntralataCategoryField;
        
        private bool matchInternationalCategoryField;
        
        private bool matchPrivateCategoryField;
        
        private bool matchEmergencyCategoryField;
        
        private bool matchOtherCategoryField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefixDigits {
            get {
                return this.prefixDigitsField;
            }
            set {
                this.prefixDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchCallType", DataType="token")]
        public string[] matchCallType {
            get {
                return this.matchCallTypeField;
            }
            set {
                this.matchCallTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchAlternateCallIndicator", DataType="token")]
        public string[] matchAlternateCallIndicator {
            get {
                return this.matchAlternateCallIndicatorField;
            }
            set {
                this.matchAlternateCallIndicatorField = value;
            }
        }
        
        public bool matchLocalCategory {
            get {
                return this.matchLocalCategoryField;
            }
            set {
                this.matchLocalCategoryField = value;
            }
        }
        
        public bool matchNationalCategory {
            get {
                return this.matchNationalCategoryField;
            }
            set {
                this.matchNationalCategoryField = value;
            }
        }
        
        public bool matchInterlataCategory {
            get {
                return this.matchInterlataCategoryField;
            }
            set {
                this.matchInterlataCategoryField = value;
            }
        }
        
        public bool matchIntralataCategory {
            get {
                return this.matchIntralataCategoryField;
            }
            set {
                this.matchIntralataCategoryField = value;
            }
        }
        
        public bool matchInternationalCategory {
            get {
                return this.matchInternationalCategoryField;
            }
            set {
                this.matchInternationalCategoryField = value;
            }
        }
        
        public bool matchPrivateCategory {
            get {
                return this.matchPrivateCategoryField;
            }
            set {
                this.matchPrivateCategoryField = value;
            }
        }
        
        public bool matchEmergencyCategory {
            get {
                return this.matchEmergencyCategoryField;
            }
            set {
                this.matchEmergencyCategoryField = value;
            }
        }
        
        public bool matchOtherCategory {
            get {
                return this.matchOtherCategoryField;
            }
            set {
                this.matchOtherCategoryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderDeviceProfileAuthenticationPasswordRulesModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private bool useServiceProviderSettingsField;

        private bool useServiceProviderSettingsFieldSpecified;
        
        private bool disallowAuthenticationNameField;

        private bool disallowAuthenticationNameFieldSpecified;
        
        private bool disallowOldPasswordField;

        private bool disallowOldPasswordFieldSpecified;
        
        private bool disallowReversedOldPasswordField;

        private bool disallowReversedOldPasswordFieldSpecified;
        
        private bool restrictMinDigitsField;

        private bool restrictMinDigitsFieldSpecified;
        
        private int minDigitsField;

        private bool minDigitsFieldSpecified;
        
        private bool restrictMinUpperCaseLettersField;

        private bool restrictMinUpperCaseLettersFieldSpecified;
        
        private int minUpperCaseLettersField;

        private bool minUpperCaseLettersFieldSpecified;
        
        private bool restrictMinLowerCaseLettersField;

        private bool restrictMinLowerCaseLettersFieldSpecified;
        
        private int minLowerCaseLettersField;

        private bool minLowerCaseLettersFieldSpecified;
        
        private bool restrictMinNonAlphanumericCharactersField;

        private bool restrictMinNonAlphanumericCharactersFieldSpecified;
        
        private int minNonAlphanumericCharactersField;

        private bool minNonAlphanumericCharactersFieldSpecified;
        
        private int minLengthField;

        private bool minLengthFieldSpecified;
        
        private bool sendPermanentLockoutNotificationField;

        private bool sendPermanentLockoutNotificationFieldSpecified;
        
        private string permanentLockoutNotifyEmailAddressField;
        
        private AuthenticationLockoutType deviceProfileAuthenticationLockoutTypeField;

        private bool deviceProfileAuthenticationLockoutTypeFieldSpecified;
        
        private int deviceProfileTemporaryLockoutThresholdField;

        private bool deviceProfileTemporaryLockoutThresholdFieldSpecified;
        
        private AuthenticationLockoutWaitAlgorithmType deviceProfileWaitAlgorithmField;

        private bool deviceProfileWaitAlgorithmFieldSpecified;
        
        private AuthenticationLockoutFixedWaitTimeMinutes deviceProfileLockoutFixedMinutesField;

        private bool deviceProfileLockoutFixedMinutesFieldSpecified;
        
        private int deviceProfilePermanentLockoutThresholdField;

        private bool deviceProfilePermanentLockoutThresholdFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public bool useServiceProviderSettings {
            get {
                return this.useServiceProviderSettingsField;
            }
            set {
                this.useServiceProviderSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useServiceProviderSettingsSpecified {
            get {
                return this.useServiceProviderSettingsFieldSpecified;
            }
            set {
                this.useServiceProviderSettingsFieldSpecified = value;
            }
        }
        
        public bool disallowAuthenticationName {
            get {
                return this.disallowAuthenticationNameField;
            }
            set {
                this.disallowAuthenticationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowAuthenticationNameSpecified {
            get {
                return this.disallowAuthenticationNameFieldSpecified;
            }
            set {
                this.disallowAuthenticationNameFieldSpecified = value;
            }
        }
        
        public bool disallowOldPassword {
            get {
                return this.disallowOldPasswordField;
            }
            set {
                this.disallowOldPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasswordSpecified {
            get {
                return this.disallowOldPasswordFieldSpecified;
            }
            set {
                this.disallowOldPasswordFieldSpecified = value;
            }
        }
        
        public bool disallowReversedOldPassword {
            get {
                return this.disallowReversedOldPasswordField;
            }
            set {
                this.disallowReversedOldPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasswordSpecified {
            get {
                return this.disallowReversedOldPasswordFieldSpecified;
            }
            set {
                this.disallowReversedOldPasswordFieldSpecified = value;
            }
        }
        
        public bool restrictMinDigits {
            get {
                return this.restrictMinDigitsField;
            }
            set {
                this.restrictMinDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinDigitsSpecified {
            get {
                return this.restrictMinDigitsFieldSpecified;
            }
            set {
                this.restrictMinDigitsFieldSpecified = value;
            }
        }
        
        public int minDigits {
            get {
                return this.minDigitsField;
            }
            set {
                this.minDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minDigitsSpecified {
            get {
                return this.minDigitsFieldSpecified;
            }
            set {
                this.minDigitsFieldSpecified = value;
            }
        }
        
        public bool restrictMinUpperCaseLetters {
            get {
                return this.restrictMinUpperCaseLettersField;
            }
            set {
                this.restrictMinUpperCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinUpperCaseLettersSpecified {
            get {
                return this.restrictMinUpperCaseLettersFieldSpecified;
            }
            set {
                this.restrictMinUpperCaseLettersFieldSpecified = value;
            }
        }
        
        public int minUpperCaseLetters {
            get {
                return this.minUpperCaseLettersField;
            }
            set {
                this.minUpperCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minUpperCaseLettersSpecified {
            get {
                return this.minUpperCaseLettersFieldSpecified;
            }
            set {
                this.minUpperCaseLettersFieldSpecified = value;
            }
        }
        
        public bool restrictMinLowerCaseLetters {
            get {
                return this.restrictMinLowerCaseLettersField;
            }
            set {
                this.restrictMinLowerCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinLowerCaseLettersSpecified {
            get {
                return this.restrictMinLowerCaseLettersFieldSpecified;
            }
            set {
                this.restrictMinLowerCaseLettersFieldSpecified = value;
            }
        }
        
        public int minLowerCaseLetters {
            get {
                return this.minLowerCaseLettersField;
            }
            set {
                this.minLowerCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLowerCaseLettersSpecified {
            get {
                return this.minLowerCaseLettersFieldSpecified;
            }
            set {
                this.minLowerCaseLettersFieldSpecified = value;
            }
        }
        
        public bool restrictMinNonAlphanumericCharacters {
            get {
                return this.restrictMinNonAlphanumericCharactersField;
            }
            set {
                this.restrictMinNonAlphanumericCharactersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinNonAlphanumericCharactersSpecified {
            get {
                return this.restrictMinNonAlphanumericCharactersFieldSpecified;
            }
            set {
                this.restrictMinNonAlphanumericCharactersFieldSpecified = value;
            }
        }
        
        public int minNonAlphanumericCharacters {
            get {
                return this.minNonAlphanumericCharactersField;
            }
            set {
                this.minNonAlphanumericCharactersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minNonAlphanumericCharactersSpecified {
            get {
                return this.minNonAlphanumericCharactersFieldSpecified;
            }
            set {
                this.minNonAlphanumericCharactersFieldSpecified = value;
            }
        }
        
        public int minLength {
            get {
                return this.minLengthField;
            }
            set {
                this.minLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLengthSpecified {
            get {
                return this.minLengthFieldSpecified;
            }
            set {
                this.minLengthFieldSpecified = value;
            }
        }
        
        public bool sendPermanentLockoutNotification {
            get {
                return this.sendPermanentLockoutNotificationField;
            }
            set {
                this.sendPermanentLockoutNotificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendPermanentLockoutNotificationSpecified {
            get {
                return this.sendPermanentLockoutNotificationFieldSpecified;
            }
            set {
                this.sendPermanentLockoutNotificationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string permanentLockoutNotifyEmailAddress {
            get {
                return this.permanentLockoutNotifyEmailAddressField;
            }
            set {
                this.permanentLockoutNotifyEmailAddressField = value;
            }
        }
        
        public AuthenticationLockoutType deviceProfileAuthenticationLockoutType {
            get {
                return this.deviceProfileAuthenticationLockoutTypeField;
            }
            set {
                this.deviceProfileAuthenticationLockoutTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileAuthenticationLockoutTypeSpecified {
            get {
                return this.deviceProfileAuthenticationLockoutTypeFieldSpecified;
            }
            set {
                this.deviceProfileAuthenticationLockoutTypeFieldSpecified = value;
            }
        }
        
        public int deviceProfileTemporaryLockoutThreshold {
            get {
                return this.deviceProfileTemporaryLockoutThresholdField;
            }
            set {
                this.deviceProfileTemporaryLockoutThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileTemporaryLockoutThresholdSpecified {
            get {
                return this.deviceProfileTemporaryLockoutThresholdFieldSpecified;
            }
            set {
                this.deviceProfileTemporaryLockoutThresholdFieldSpecified = value;
            }
        }
        
        public AuthenticationLockoutWaitAlgorithmType deviceProfileWaitAlgorithm {
            get {
                return this.deviceProfileWaitAlgorithmField;
            }
            set {
                this.deviceProfileWaitAlgorithmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileWaitAlgorithmSpecified {
            get {
                return this.deviceProfileWaitAlgorithmFieldSpecified;
            }
            set {
                this.deviceProfileWaitAlgorithmFieldSpecified = value;
            }
        }
        
        public AuthenticationLockoutFixedWaitTimeMinutes deviceProfileLockoutFixedMinutes {
            get {
                return this.deviceProfileLockoutFixedMinutesField;
            }
            set {
                this.deviceProfileLockoutFixedMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileLockoutFixedMinutesSpecified {
            get {
                return this.deviceProfileLockoutFixedMinutesFieldSpecified;
            }
            set {
                this.deviceProfileLockoutFixedMinutesFieldSpecified = value;
            }
        }
        
        public int deviceProfilePermanentLockoutThreshold {
            get {
                return this.deviceProfilePermanentLockoutThresholdField;
            }
            set {
                this.deviceProfilePermanentLockoutThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfilePermanentLockoutThresholdSpecified {
            get {
                return this.deviceProfilePermanentLockoutThresholdFieldSpecified;
            }
            set {
                this.deviceProfilePermanentLockoutThresholdFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderDeviceProfileAuthenticationPasswordRulesGetRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderDeleteRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCPEConfigResetDeviceRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string deviceNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCPEConfigReorderDeviceLinePortsRequest21 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string deviceNameField;
        
        private AccessDeviceReorderEndpointIdentity[] orderedLinePortListField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("orderedLinePortList")]
        public AccessDeviceReorderEndpointIdentity[] orderedLinePortList {
            get {
                return this.orderedLinePortListField;
            }
            set {
                this.orderedLinePortListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCPEConfigRebuildDeviceConfigFileRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string deviceNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCommunicationBarringProfileModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
        private string newNameField;
        
        private string descriptionField;
        
        private CommunicationBarringOriginatingAction originatingDefaultActionField;

        private bool originatingDefaultActionFieldSpecified;
        
        private string originatingDefaultTreatmentIdField;
        
        private string originatingDefaultTransferNumberField;
        
        private System.Nullable<int> originatingDefaultCallTimeoutField;

        private bool originatingDefaultCallTimeoutFieldSpecified;
        
        private ServiceProviderCommunicationBarringHierarchicalOriginatingRule[] originatingRuleField;
        
        private CommunicationBarringRedirectingAction redirectingDefaultActionField;

        private bool redirectingDefaultActionFieldSpecified;
        
        private System.Nullable<int> redirectingDefaultCallTimeoutField;

        private bool redirectingDefaultCallTimeoutFieldSpecified;
        
        private ServiceProviderCommunicationBarringHierarchicalRedirectingRule[] redirectingRuleField;
        
        private CommunicationBarringCallMeNowAction callMeNowDefaultActionField;

        private bool callMeNowDefaultActionFieldSpecified;
        
        private System.Nullable<int> callMeNowDefaultCallTimeoutField;

        private bool callMeNowDefaultCallTimeoutFieldSpecified;
        
        private ServiceProviderCommunicationBarringHierarchicalCallMeNowRule[] callMeNowRuleField;
        
        private CommunicationBarringIncomingAction incomingDefaultActionField;

        private bool incomingDefaultActionFieldSpecified;
        
        private System.Nullable<int> incomingDefaultCallTimeoutField;

        private bool incomingDefaultCallTimeoutFieldSpecified;
        
        private CommunicationBarringIncomingRule[] incomingRuleField;
        
        private bool becomeDefaultField;

        private bool becomeDefaultFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public CommunicationBarringOriginatingAction originatingDefaultAction {
            get {
                return this.originatingDefaultActionField;
            }
            set {
                this.originatingDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingDefaultActionSpecified {
            get {
                return this.originatingDefaultActionFieldSpecified;
            }
            set {
                this.originatingDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string originatingDefaultTreatmentId {
            get {
                return this.originatingDefaultTreatmentIdField;
            }
            set {
                this.originatingDefaultTreatmentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string originatingDefaultTransferNumber {
            get {
                return this.originatingDefaultTransferNumberField;
            }
            set {
                this.originatingDefaultTransferNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> originatingDefaultCallTimeout {
            get {
                return this.originatingDefaultCallTimeoutField;
            }
            set {
                this.originatingDefaultCallTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingDefaultCallTimeoutSpecified {
            get {
                return this.originatingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.originatingDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
        public ServiceProviderCommunicationBarringHierarchicalOriginatingRule[] originatingRule {
            get {
                return this.originatingRuleField;
            }
            set {
                this.originatingRuleField = value;
            }
        }
        
        public CommunicationBarringRedirectingAction redirectingDefaultAction {
            get {
                return this.redirectingDefaultActionField;
            }
            set {
                this.redirectingDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redirectingDefaultActionSpecified {
            get {
                return this.redirectingDefaultActionFieldSpecified;
            }
            set {
                this.redirectingDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> redirectingDefaultCallTimeout {
            get {
                return this.redirectingDefaultCallTimeoutField;
            }
            set {
                this.redirectingDefaultCallTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redirectingDefaultCallTimeoutSpecified {
            get {
                return this.redirectingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.redirectingDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
        public ServiceProviderCommunicationBarringHierarchicalRedirectingRule[] redirectingRule {
            get {
                return this.redirectingRuleField;
            }
            set {
                this.redirectingRuleField = value;
            }
        }
        
        public CommunicationBarringCallMeNowAction callMeNowDefaultAction {
            get {
                return this.callMeNowDefaultActionField;
            }
            set {
                this.callMeNowDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callMeNowDefaultActionSpecified {
            get {
                return this.callMeNowDefaultActionFieldSpecified;
            }
            set {
                this.callMeNowDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> callMeNowDefaultCallTimeout {
            get {
                return this.callMeNowDefaultCallTimeoutField;
            }
            set {
                this.callMeNowDefaultCallTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callMeNowDefaultCallTimeoutSpecified {
            get {
                return this.callMeNowDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.callMeNowDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
        public ServiceProviderCommunicationBarringHierarchicalCallMeNowRule[] callMeNowRule {
            get {
                return this.callMeNowRuleField;
            }
            set {
                this.callMeNowRuleField = value;
            }
        }
        
        public CommunicationBarringIncomingAction incomingDefaultAction {
            get {
                return this.incomingDefaultActionField;
            }
            set {
                this.incomingDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingDefaultActionSpecified {
            get {
                return this.incomingDefaultActionFieldSpecified;
            }
            set {
                this.incomingDefaultActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> incomingDefaultCallTimeout {
            get {
                return this.incomingDefaultCallTimeoutField;
            }
            set {
                this.incomingDefaultCallTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingDefaultCallTimeoutSpecified {
            get {
                return this.incomingDefaultCallTimeoutFieldSpecified;
            }
            set {
                this.incomingDefaultCallTimeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", IsNullable=false)]
        public CommunicationBarringIncomingRule[] incomingRule {
            get {
                return this.incomingRuleField;
            }
            set {
                this.incomingRuleField = value;
            }
        }
        
        public bool becomeDefault {
            get {
                return this.becomeDefaultField;
            }
            set {
                this.becomeDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool becomeDefaultSpecified {
            get {
                return this.becomeDefaultFieldSpecified;
            }
            set {
                this.becomeDefaultFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCommunicationBarringProfileModifyDefaultRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCommunicationBarringProfileGetRequest17sp3 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCommunicationBarringProfileGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCommunicationBarringProfileGetDigitPatternCriteriaUsageListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
