namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// SystemDialableCallerIDModifyRequest
    ///Replaces the dialable caller ID selction criteria priority order list in Dialable Caller ID Setup with a new list.
    ///
    ///The response is either a SuccessResponse or an ErrorResponse.
    ///
    ///The following elements are only used in Amplify and ignored in Release 18.0:
    ///    criteriaPriorityOrder
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialableCallerIDModifyRequest : OCIRequest {
        
        private DialableCallerIDCriteriaPriorityOrder[] criteriaPriorityOrderField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("criteriaPriorityOrder")]
        public DialableCallerIDCriteriaPriorityOrder[] criteriaPriorityOrder {
            get {
                return this.criteriaPriorityOrderField;
            }
            set {
                this.criteriaPriorityOrderField = value;
            }
        }
    }
    
    /// <summary>
    /// SystemDialableCallerIDGetRequest
    ///Request to get Dialable Caller ID Setup.
    ///
    ///The response is either a SystemDialableCallerIDGetResponse or an ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialableCallerIDGetRequest : OCIRequest {
    }
    
    /// <summary>
    /// SystemDialableCallerIDCriteriaModifyRequest
    ///Modifies an existing Dialable Caller ID criteria. Only the provided fields are changed. Fields that are not mentioned are left unmodified.
    ///
    ///The response is either a SuccessResponse or an ErrorResponse.
    ///
    ///The following elements are only used in Amplify and ignored in Release 18.0:
    ///    name
    ///    newName
    ///    prefixDigits
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialableCallerIDCriteriaModifyRequest : OCIRequest {
        
        private string nameField;
        
        private string newNameField;
        
        private string descriptionField;
        
        private string prefixDigitsField;
        
        private string[] matchCallTypeField;
        
        private string[] matchAlternateCallIndicatorField;
        
        private bool matchLocalCategoryField;
        
        private bool matchLocalCategoryFieldSpecified;
        
        private bool matchNationalCategoryField;
        
        private bool matchNationalCategoryFieldSpecified;
        
        private bool matchInterlataCategoryField;
        
        private bool matchInterlataCategoryFieldSpecified;
        
        private bool matchIntralataCategoryField;
        
        private bool matchIntralataCategoryFieldSpecified;
        
        private bool matchInternationalCategoryField;
        
        private bool matchInternationalCategoryFieldSpecified;
        
        private bool matchPrivateCategoryField;
        
        private bool matchPrivateCategoryFieldSpecified;
        
        private bool matchEmergencyCategoryField;
        
        private bool matchEmergencyCategoryFieldSpecified;
        
        private bool matchOtherCategoryField;
        
        private bool matchOtherCategoryFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string prefixDigits {
            get {
                return this.prefixDigitsField;
            }
            set {
                this.prefixDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("callType", DataType="token", IsNullable=false)]
        public string[] matchCallType {
            get {
                return this.matchCallTypeField;
            }
            set {
                this.matchCallTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("alternateCallIndicator", DataType="token", IsNullable=false)]
        public string[] matchAlternateCallIndicator {
            get {
                return this.matchAlternateCallIndicatorField;
            }
            set {
                this.matchAlternateCallIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool matchLocalCategory {
            get {
                return this.matchLocalCategoryField;
            }
            set {
                this.matchLocalCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchLocalCategorySpecified {
            get {
                return this.matchLocalCategoryFieldSpecified;
            }
            set {
                this.matchLocalCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool matchNationalCategory {
            get {
                return this.matchNationalCategoryField;
            }
            set {
                this.matchNationalCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchNationalCategorySpecified {
            get {
                return this.matchNationalCategoryFieldSpecified;
            }
            set {
                this.matchNationalCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool matchInterlataCategory {
            get {
                return this.matchInterlataCategoryField;
            }
            set {
                this.matchInterlataCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInterlataCategorySpecified {
            get {
                return this.matchInterlataCategoryFieldSpecified;
            }
            set {
                this.matchInterlataCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool matchIntralataCategory {
            get {
                return this.matchIntralataCategoryField;
            }
            set {
                this.matchIntralataCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchIntralataCategorySpecified {
            get {
                return this.matchIntralataCategoryFieldSpecified;
            }
            set {
                this.matchIntralataCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool matchInternationalCategory {
            get {
                return this.matchInternationalCategoryField;
            }
            set {
                this.matchInternationalCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInternationalCategorySpecified {
            get {
                return this.matchInternationalCategoryFieldSpecified;
            }
            set {
                this.matchInternationalCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool matchPrivateCategory {
            get {
                return this.matchPrivateCategoryField;
            }
            set {
                this.matchPrivateCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchPrivateCategorySpecified {
            get {
                return this.matchPrivateCategoryFieldSpecified;
            }
            set {
                this.matchPrivateCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool matchEmergencyCategory {
            get {
                return this.matchEmergencyCategoryField;
            }
            set {
                this.matchEmergencyCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchEmergencyCategorySpecified {
            get {
                return this.matchEmergencyCategoryFieldSpecified;
            }
            set {
                this.matchEmergencyCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool matchOtherCategory {
            get {
                return this.matchOtherCategoryField;
            }
            set {
                this.matchOtherCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchOtherCategorySpecified {
            get {
                return this.matchOtherCategoryFieldSpecified;
            }
            set {
                this.matchOtherCategoryFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    /// SystemDialableCallerIDCriteriaGetRequest
    ///Retrieves Dialable Caller ID criteria details.
    ///
    ///The response is either a SystemDialableCallerIDCriteriaGetResponse or an ErrorResponse.
    ///
    ///The following elements are only used in Amplify and ignored in Release 18.0:
    ///    name
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialableCallerIDCriteriaGetRequest : OCIRequest {
        
        private string nameField;
        
        /// <remarks/>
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
    
    /// <summary>
    /// SystemDialableCallerIDCriteriaDeleteRequest
    ///Deletes a Dialable Caller ID criteria.
    ///
    ///The response is either a SuccessResponse or an ErrorResponse.
    ///
    ///The following elements are only used in Amplify and ignored in Release 18.0:
    ///    name
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialableCallerIDCriteriaDeleteRequest : OCIRequest {
        
        private string nameField;
        
        /// <remarks/>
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
    
    /// <summary>
    /// SystemDialableCallerIDCriteriaAddRequest
    ///Request to create an Dialable Caller ID criterion.
    ///
    ///The response is either a SuccessResponse or an ErrorResponse.
    ///
    ///The following element is only used in Amplify and ignored in Release 18.0:
    ///    prefixDigits
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialableCallerIDCriteriaAddRequest : OCIRequest {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefixDigits {
            get {
                return this.prefixDigitsField;
            }
            set {
                this.prefixDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchCallType", DataType="token")]
        public string[] matchCallType {
            get {
                return this.matchCallTypeField;
            }
            set {
                this.matchCallTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchAlternateCallIndicator", DataType="token")]
        public string[] matchAlternateCallIndicator {
            get {
                return this.matchAlternateCallIndicatorField;
            }
            set {
                this.matchAlternateCallIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool matchLocalCategory {
            get {
                return this.matchLocalCategoryField;
            }
            set {
                this.matchLocalCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchNationalCategory {
            get {
                return this.matchNationalCategoryField;
            }
            set {
                this.matchNationalCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInterlataCategory {
            get {
                return this.matchInterlataCategoryField;
            }
            set {
                this.matchInterlataCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchIntralataCategory {
            get {
                return this.matchIntralataCategoryField;
            }
            set {
                this.matchIntralataCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInternationalCategory {
            get {
                return this.matchInternationalCategoryField;
            }
            set {
                this.matchInternationalCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchPrivateCategory {
            get {
                return this.matchPrivateCategoryField;
            }
            set {
                this.matchPrivateCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchEmergencyCategory {
            get {
                return this.matchEmergencyCategoryField;
            }
            set {
                this.matchEmergencyCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchOtherCategory {
            get {
                return this.matchOtherCategoryField;
            }
            set {
                this.matchOtherCategoryField = value;
            }
        }
    }
    
    /// <summary>
    /// SystemDeviceTypeImportRequest
    ///Request to import a device type file.
    ///
    ///The response is either SuccessResponse or an ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceTypeImportRequest : OCIRequest {
        
        private string fileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
    }
    
    /// <summary>
    /// Request to get the definition of a Device Type.
    /// The response is either a SystemDeviceTypeGetResponse19sp1, SystemDeviceTypeGetResponse20, or an ErrorResponse.
    /// Replaced by: SystemDeviceTypeGetRequest20sp1
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceTypeGetRequest19 : OCIRequest {
        
        private string deviceTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
    }
    
    /// <summary>
    /// SystemDeviceTypeGetAvailableListRequest19
    ///Request to get the list of available Device Types in the system.
    ///
    ///The response is either SystemDeviceTypeGetAvailableListResponse or an ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceTypeGetAvailableListRequest19 : OCIRequest {
        
        private bool allowConferenceField;
        
        private bool allowMusicOnHoldField;
        
        private bool onlyConferenceField;
        
        private bool onlyVideoCapableField;
        
        private bool onlyOptionalIpAddressField;
        
        /// <remarks/>
        public bool allowConference {
            get {
                return this.allowConferenceField;
            }
            set {
                this.allowConferenceField = value;
            }
        }
        
        /// <remarks/>
        public bool allowMusicOnHold {
            get {
                return this.allowMusicOnHoldField;
            }
            set {
                this.allowMusicOnHoldField = value;
            }
        }
        
        /// <remarks/>
        public bool onlyConference {
            get {
                return this.onlyConferenceField;
            }
            set {
                this.onlyConferenceField = value;
            }
        }
        
        /// <remarks/>
        public bool onlyVideoCapable {
            get {
                return this.onlyVideoCapableField;
            }
            set {
                this.onlyVideoCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool onlyOptionalIpAddress {
            get {
                return this.onlyOptionalIpAddressField;
            }
            set {
                this.onlyOptionalIpAddressField = value;
            }
        }
    }
    
    /// <summary>
    /// SystemDeviceTypeExportRequest
    ///Request to export a Device Type.
    ///
    ///The response is either a SystemDeviceTypeExportResponse or an ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceTypeExportRequest : OCIRequest {
        
        private string deviceTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
    }
    
    /// <summary>
    /// Modify the System Device Profile Password Rules.
    /// The response is either SuccessResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceProfileAuthenticationPasswordRulesModifyRequest : OCIRequest {
        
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
        
        /// <remarks/>
        public bool disallowAuthenticationName {
            get {
                return this.disallowAuthenticationNameField;
            }
            set {
                this.disallowAuthenticationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowAuthenticationNameSpecified {
            get {
                return this.disallowAuthenticationNameFieldSpecified;
            }
            set {
                this.disallowAuthenticationNameFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool disallowOldPassword {
            get {
                return this.disallowOldPasswordField;
            }
            set {
                this.disallowOldPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasswordSpecified {
            get {
                return this.disallowOldPasswordFieldSpecified;
            }
            set {
                this.disallowOldPasswordFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool disallowReversedOldPassword {
            get {
                return this.disallowReversedOldPasswordField;
            }
            set {
                this.disallowReversedOldPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasswordSpecified {
            get {
                return this.disallowReversedOldPasswordFieldSpecified;
            }
            set {
                this.disallowReversedOldPasswordFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool restrictMinDigits {
            get {
                return this.restrictMinDigitsField;
            }
            set {
                this.restrictMinDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinDigitsSpecified {
            get {
                return this.restrictMinDigitsFieldSpecified;
            }
            set {
                this.restrictMinDigitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int minDigits {
            get {
                return this.minDigitsField;
            }
            set {
                this.minDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minDigitsSpecified {
            get {
                return this.minDigitsFieldSpecified;
            }
            set {
                this.minDigitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool restrictMinUpperCaseLetters {
            get {
                return this.restrictMinUpperCaseLettersField;
            }
            set {
                this.restrictMinUpperCaseLettersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinUpperCaseLettersSpecified {
            get {
                return this.restrictMinUpperCaseLettersFieldSpecified;
            }
            set {
                this.restrictMinUpperCaseLettersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int minUpperCaseLetters {
            get {
                return this.minUpperCaseLettersField;
            }
            set {
                this.minUpperCaseLettersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minUpperCaseLettersSpecified {
            get {
                return this.minUpperCaseLettersFieldSpecified;
            }
            set {
                this.minUpperCaseLettersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool restrictMinLowerCaseLetters {
            get {
                return this.restrictMinLowerCaseLettersField;
            }
            set {
                this.restrictMinLowerCaseLettersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinLowerCaseLettersSpecified {
            get {
                return this.restrictMinLowerCaseLettersFieldSpecified;
            }
            set {
                this.restrictMinLowerCaseLettersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int minLowerCaseLetters {
            get {
                return this.minLowerCaseLettersField;
            }
            set {
                this.minLowerCaseLettersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLowerCaseLettersSpecified {
            get {
                return this.minLowerCaseLettersFieldSpecified;
            }
            set {
                this.minLowerCaseLettersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool restrictMinNonAlphanumericCharacters {
            get {
                return this.restrictMinNonAlphanumericCharactersField;
            }
            set {
                this.restrictMinNonAlphanumericCharactersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinNonAlphanumericCharactersSpecified {
            get {
                return this.restrictMinNonAlphanumericCharactersFieldSpecified;
            }
            set {
                this.restrictMinNonAlphanumericCharactersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int minNonAlphanumericCharacters {
            get {
                return this.minNonAlphanumericCharactersField;
            }
            set {
                this.minNonAlphanumericCharactersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minNonAlphanumericCharactersSpecified {
            get {
                return this.minNonAlphanumericCharactersFieldSpecified;
            }
            set {
                this.minNonAlphanumericCharactersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int minLength {
            get {
                return this.minLengthField;
            }
            set {
                this.minLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLengthSpecified {
            get {
                return this.minLengthFieldSpecified;
            }
            set {
                this.minLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool sendPermanentLockoutNotification {
            get {
                return this.sendPermanentLockoutNotificationField;
            }
            set {
                this.sendPermanentLockoutNotificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendPermanentLockoutNotificationSpecified {
            get {
                return this.sendPermanentLockoutNotificationFieldSpecified;
            }
            set {
                this.sendPermanentLockoutNotificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string permanentLockoutNotifyEmailAddress {
            get {
                return this.permanentLockoutNotifyEmailAddressField;
            }
            set {
                this.permanentLockoutNotifyEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutType deviceProfileAuthenticationLockoutType {
            get {
                return this.deviceProfileAuthenticationLockoutTypeField;
            }
            set {
                this.deviceProfileAuthenticationLockoutTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileAuthenticationLockoutTypeSpecified {
            get {
                return this.deviceProfileAuthenticationLockoutTypeFieldSpecified;
            }
            set {
                this.deviceProfileAuthenticationLockoutTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int deviceProfileTemporaryLockoutThreshold {
            get {
                return this.deviceProfileTemporaryLockoutThresholdField;
            }
            set {
                this.deviceProfileTemporaryLockoutThresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileTemporaryLockoutThresholdSpecified {
            get {
                return this.deviceProfileTemporaryLockoutThresholdFieldSpecified;
            }
            set {
                this.deviceProfileTemporaryLockoutThresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutWaitAlgorithmType deviceProfileWaitAlgorithm {
            get {
                return this.deviceProfileWaitAlgorithmField;
            }
            set {
                this.deviceProfileWaitAlgorithmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileWaitAlgorithmSpecified {
            get {
                return this.deviceProfileWaitAlgorithmFieldSpecified;
            }
            set {
                this.deviceProfileWaitAlgorithmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutFixedWaitTimeMinutes deviceProfileLockoutFixedMinutes {
            get {
                return this.deviceProfileLockoutFixedMinutesField;
            }
            set {
                this.deviceProfileLockoutFixedMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceProfileLockoutFixedMinutesSpecified {
            get {
                return this.deviceProfileLockoutFixedMinutesFieldSpecified;
            }
            set {
                this.deviceProfileLockoutFixedMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int deviceProfilePermanentLockoutThreshold {
            get {
                return this.deviceProfilePermanentLockoutThresholdField;
            }
            set {
                this.deviceProfilePermanentLockoutThresholdField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <summary>
    /// Get the System Device Profile Password Rules.
    /// The response is either a SystemDeviceProfileAuthenticationPasswordRulesGetResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceProfileAuthenticationPasswordRulesGetRequest : OCIRequest {
    }
    
    /// <summary>
    /// Get the list of Locked Users.
    /// The response is either SystemDeviceProfileAuthenticationLockoutGetResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceProfileAuthenticationLockoutGetRequest : OCIRequest {
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderIdField;
        
        private SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationTypeField;
        
        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;
        
        private SearchCriteriaDeviceName[] searchCriteriaDeviceNameField;
        
        private SearchCriteriaExactDeviceType searchCriteriaExactDeviceTypeField;
        
        /// <remarks/>
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceProviderId")]
        public SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderId {
            get {
                return this.searchCriteriaServiceProviderIdField;
            }
            set {
                this.searchCriteriaServiceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationType {
            get {
                return this.searchCriteriaExactOrganizationTypeField;
            }
            set {
                this.searchCriteriaExactOrganizationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupId")]
        public SearchCriteriaGroupId[] searchCriteriaGroupId {
            get {
                return this.searchCriteriaGroupIdField;
            }
            set {
                this.searchCriteriaGroupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceName")]
        public SearchCriteriaDeviceName[] searchCriteriaDeviceName {
            get {
                return this.searchCriteriaDeviceNameField;
            }
            set {
                this.searchCriteriaDeviceNameField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactDeviceType searchCriteriaExactDeviceType {
            get {
                return this.searchCriteriaExactDeviceTypeField;
            }
            set {
                this.searchCriteriaExactDeviceTypeField = value;
            }
        }
    }
    
    /// <summary>
    /// Clear the list of Locked Users.
    /// The response is either SuccessResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceProfileAuthenticationLockoutClearRequest : OCIRequest {
        
        private AccessDeviceKey[] accessDeviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accessDevice")]
        public AccessDeviceKey[] accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
    }
    
    /// <summary>
    /// Clear all Users that are currently in a Locked state due to a failed authentication attempt.
    /// The response is either SuccessResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceProfileAuthenticationLockoutClearAllRequest : OCIRequest {
    }
    
    /// <summary>
    /// Modifies the System level device management tag set.
    /// The response is either SuccessResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceManagementTagSetModifyRequest : OCIRequest {
        
        private string tagSetNameField;
        
        private string newTagSetNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string tagSetName {
            get {
                return this.tagSetNameField;
            }
            set {
                this.tagSetNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newTagSetName {
            get {
                return this.newTagSetNameField;
            }
            set {
                this.newTagSetNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Get the list of device management tag sets defined for the system.
    /// The response is either SystemDeviceManagementTagSetGetListResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceManagementTagSetGetListRequest : OCIRequest {
    }
    
    /// <summary>
    /// Deletes a device management tag set from the system level.
    /// The response is either SuccessResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceManagementTagSetDeleteRequest : OCIRequest {
        
        private string tagSetNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string tagSetName {
            get {
                return this.tagSetNameField;
            }
            set {
                this.tagSetNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Adds a new tag set with specified name to the system.
    /// The response is either SuccessResponse or ErrorResponse.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceManagementTagSetAddRequest : OCIRequest {
        
        private string tagSetNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string tagSetName {
            get {
                return this.tagSetNameField;
            }
            set {
                this.tagSetNameField = value;
            }
        }
    }
}
