namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class SystemHuntGroupModifyRequest : OCIRequest {
        
        private bool anonymousInsteadOfPrivateCLIDField;
        
        private bool anonymousInsteadOfPrivateCLIDFieldSpecified;
        
        private bool removeHuntGroupNameFromCLIDField;
        
        private bool removeHuntGroupNameFromCLIDFieldSpecified;
        
        private HuntGroupUniformCallDistributionPolicyScope uniformCallDistributionPolicyScopeField;
        
        private bool uniformCallDistributionPolicyScopeFieldSpecified;
        
        /// <remarks/>
        public bool anonymousInsteadOfPrivateCLID {
            get {
                return this.anonymousInsteadOfPrivateCLIDField;
            }
            set {
                this.anonymousInsteadOfPrivateCLIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anonymousInsteadOfPrivateCLIDSpecified {
            get {
                return this.anonymousInsteadOfPrivateCLIDFieldSpecified;
            }
            set {
                this.anonymousInsteadOfPrivateCLIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool removeHuntGroupNameFromCLID {
            get {
                return this.removeHuntGroupNameFromCLIDField;
            }
            set {
                this.removeHuntGroupNameFromCLIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool removeHuntGroupNameFromCLIDSpecified {
            get {
                return this.removeHuntGroupNameFromCLIDFieldSpecified;
            }
            set {
                this.removeHuntGroupNameFromCLIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HuntGroupUniformCallDistributionPolicyScope uniformCallDistributionPolicyScope {
            get {
                return this.uniformCallDistributionPolicyScopeField;
            }
            set {
                this.uniformCallDistributionPolicyScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uniformCallDistributionPolicyScopeSpecified {
            get {
                return this.uniformCallDistributionPolicyScopeFieldSpecified;
            }
            set {
                this.uniformCallDistributionPolicyScopeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class SystemHuntGroupGetRequest17 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupModifyInstanceWeightedCallDistributionRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private HuntAgentWeight[] agentWeightField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("agentWeight")]
        public HuntAgentWeight[] agentWeight {
            get {
                return this.agentWeightField;
            }
            set {
                this.agentWeightField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupModifyInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool policyFieldSpecified;
        
        private bool huntAfterNoAnswerField;
        
        private bool huntAfterNoAnswerFieldSpecified;
        
        private int noAnswerNumberOfRingsField;
        
        private bool noAnswerNumberOfRingsFieldSpecified;
        
        private bool forwardAfterTimeoutField;
        
        private bool forwardAfterTimeoutFieldSpecified;
        
        private int forwardTimeoutSecondsField;
        
        private bool forwardTimeoutSecondsFieldSpecified;
        
        private string forwardToPhoneNumberField;
        
        private string[] agentUserIdListField;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool allowCallWaitingForAgentsFieldSpecified;
        
        private bool useSystemHuntGroupCLIDSettingField;
        
        private bool useSystemHuntGroupCLIDSettingFieldSpecified;
        
        private bool includeHuntGroupNameInCLIDField;
        
        private bool includeHuntGroupNameInCLIDFieldSpecified;
        
        private bool enableNotReachableForwardingField;
        
        private bool enableNotReachableForwardingFieldSpecified;
        
        private string notReachableForwardToPhoneNumberField;
        
        private bool makeBusyWhenNotReachableField;
        
        private bool makeBusyWhenNotReachableFieldSpecified;
        
        private bool allowMembersToControlGroupBusyField;
        
        private bool allowMembersToControlGroupBusyFieldSpecified;
        
        private bool enableGroupBusyField;
        
        private bool enableGroupBusyFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        public HuntPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policySpecified {
            get {
                return this.policyFieldSpecified;
            }
            set {
                this.policyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool huntAfterNoAnswer {
            get {
                return this.huntAfterNoAnswerField;
            }
            set {
                this.huntAfterNoAnswerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool huntAfterNoAnswerSpecified {
            get {
                return this.huntAfterNoAnswerFieldSpecified;
            }
            set {
                this.huntAfterNoAnswerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerNumberOfRingsSpecified {
            get {
                return this.noAnswerNumberOfRingsFieldSpecified;
            }
            set {
                this.noAnswerNumberOfRingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardAfterTimeout {
            get {
                return this.forwardAfterTimeoutField;
            }
            set {
                this.forwardAfterTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardAfterTimeoutSpecified {
            get {
                return this.forwardAfterTimeoutFieldSpecified;
            }
            set {
                this.forwardAfterTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int forwardTimeoutSeconds {
            get {
                return this.forwardTimeoutSecondsField;
            }
            set {
                this.forwardTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardTimeoutSecondsSpecified {
            get {
                return this.forwardTimeoutSecondsFieldSpecified;
            }
            set {
                this.forwardTimeoutSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] agentUserIdList {
            get {
                return this.agentUserIdListField;
            }
            set {
                this.agentUserIdListField = value;
            }
        }
        
        /// <remarks/>
        public bool allowCallWaitingForAgents {
            get {
                return this.allowCallWaitingForAgentsField;
            }
            set {
                this.allowCallWaitingForAgentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallWaitingForAgentsSpecified {
            get {
                return this.allowCallWaitingForAgentsFieldSpecified;
            }
            set {
                this.allowCallWaitingForAgentsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useSystemHuntGroupCLIDSetting {
            get {
                return this.useSystemHuntGroupCLIDSettingField;
            }
            set {
                this.useSystemHuntGroupCLIDSettingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemHuntGroupCLIDSettingSpecified {
            get {
                return this.useSystemHuntGroupCLIDSettingFieldSpecified;
            }
            set {
                this.useSystemHuntGroupCLIDSettingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool includeHuntGroupNameInCLID {
            get {
                return this.includeHuntGroupNameInCLIDField;
            }
            set {
                this.includeHuntGroupNameInCLIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeHuntGroupNameInCLIDSpecified {
            get {
                return this.includeHuntGroupNameInCLIDFieldSpecified;
            }
            set {
                this.includeHuntGroupNameInCLIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableNotReachableForwarding {
            get {
                return this.enableNotReachableForwardingField;
            }
            set {
                this.enableNotReachableForwardingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNotReachableForwardingSpecified {
            get {
                return this.enableNotReachableForwardingFieldSpecified;
            }
            set {
                this.enableNotReachableForwardingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string notReachableForwardToPhoneNumber {
            get {
                return this.notReachableForwardToPhoneNumberField;
            }
            set {
                this.notReachableForwardToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool makeBusyWhenNotReachable {
            get {
                return this.makeBusyWhenNotReachableField;
            }
            set {
                this.makeBusyWhenNotReachableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeBusyWhenNotReachableSpecified {
            get {
                return this.makeBusyWhenNotReachableFieldSpecified;
            }
            set {
                this.makeBusyWhenNotReachableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowMembersToControlGroupBusy {
            get {
                return this.allowMembersToControlGroupBusyField;
            }
            set {
                this.allowMembersToControlGroupBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowMembersToControlGroupBusySpecified {
            get {
                return this.allowMembersToControlGroupBusyFieldSpecified;
            }
            set {
                this.allowMembersToControlGroupBusyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableGroupBusy {
            get {
                return this.enableGroupBusyField;
            }
            set {
                this.enableGroupBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGroupBusySpecified {
            get {
                return this.enableGroupBusyFieldSpecified;
            }
            set {
                this.enableGroupBusyFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupModifyActiveInstanceListRequest : OCIRequest {
        
        private ServiceActivation[] serviceActivationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceActivation")]
        public ServiceActivation[] serviceActivation {
            get {
                return this.serviceActivationField;
            }
            set {
                this.serviceActivationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupGetInstanceRequest19 : OCIRequest {
        
        private string serviceUserIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupGetInstanceListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string groupDepartmentNameField;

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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupDepartmentName {
            get {
                return this.groupDepartmentNameField;
            }
            set {
                this.groupDepartmentNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupGetAvailableUserListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
        
        private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
            get {
                return this.searchCriteriaUserLastNameField;
            }
            set {
                this.searchCriteriaUserLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
            get {
                return this.searchCriteriaUserFirstNameField;
            }
            set {
                this.searchCriteriaUserFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
            get {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set {
                this.searchCriteriaExactUserDepartmentField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup {
            get {
                return this.searchCriteriaExactUserGroupField;
            }
            set {
                this.searchCriteriaExactUserGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId {
            get {
                return this.searchCriteriaUserIdField;
            }
            set {
                this.searchCriteriaUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn {
            get {
                return this.searchCriteriaDnField;
            }
            set {
                this.searchCriteriaDnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension {
            get {
                return this.searchCriteriaExtensionField;
            }
            set {
                this.searchCriteriaExtensionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupDeleteInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupCombinedModifyInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private string newServiceUserIdField;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool policyFieldSpecified;
        
        private bool huntAfterNoAnswerField;
        
        private bool huntAfterNoAnswerFieldSpecified;
        
        private int noAnswerNumberOfRingsField;
        
        private bool noAnswerNumberOfRingsFieldSpecified;
        
        private bool forwardAfterTimeoutField;
        
        private bool forwardAfterTimeoutFieldSpecified;
        
        private int forwardTimeoutSecondsField;
        
        private bool forwardTimeoutSecondsFieldSpecified;
        
        private string forwardToPhoneNumberField;
        
        private string[] agentUserIdListField;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool allowCallWaitingForAgentsFieldSpecified;
        
        private bool enableNotReachableForwardingField;
        
        private bool enableNotReachableForwardingFieldSpecified;
        
        private string notReachableForwardToPhoneNumberField;
        
        private bool makeBusyWhenNotReachableField;
        
        private bool makeBusyWhenNotReachableFieldSpecified;
        
        private bool allowMembersToControlGroupBusyField;
        
        private bool allowMembersToControlGroupBusyFieldSpecified;
        
        private bool enableGroupBusyField;
        
        private bool enableGroupBusyFieldSpecified;
        
        private CombinedUserServiceAssignment[] serviceNameField;
        
        private ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelectionField;
        
        private bool thirdPartyVoiceMailServerSelectionFieldSpecified;
        
        private string thirdPartyVoiceMailServerUserServerField;
        
        private ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdTypeField;
        
        private bool thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;
        
        private string thirdPartyVoiceMailMailboxURLField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newServiceUserId {
            get {
                return this.newServiceUserIdField;
            }
            set {
                this.newServiceUserIdField = value;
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
        public HuntPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policySpecified {
            get {
                return this.policyFieldSpecified;
            }
            set {
                this.policyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool huntAfterNoAnswer {
            get {
                return this.huntAfterNoAnswerField;
            }
            set {
                this.huntAfterNoAnswerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool huntAfterNoAnswerSpecified {
            get {
                return this.huntAfterNoAnswerFieldSpecified;
            }
            set {
                this.huntAfterNoAnswerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerNumberOfRingsSpecified {
            get {
                return this.noAnswerNumberOfRingsFieldSpecified;
            }
            set {
                this.noAnswerNumberOfRingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardAfterTimeout {
            get {
                return this.forwardAfterTimeoutField;
            }
            set {
                this.forwardAfterTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardAfterTimeoutSpecified {
            get {
                return this.forwardAfterTimeoutFieldSpecified;
            }
            set {
                this.forwardAfterTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int forwardTimeoutSeconds {
            get {
                return this.forwardTimeoutSecondsField;
            }
            set {
                this.forwardTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardTimeoutSecondsSpecified {
            get {
                return this.forwardTimeoutSecondsFieldSpecified;
            }
            set {
                this.forwardTimeoutSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] agentUserIdList {
            get {
                return this.agentUserIdListField;
            }
            set {
                this.agentUserIdListField = value;
            }
        }
        
        /// <remarks/>
        public bool allowCallWaitingForAgents {
            get {
                return this.allowCallWaitingForAgentsField;
            }
            set {
                this.allowCallWaitingForAgentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallWaitingForAgentsSpecified {
            get {
                return this.allowCallWaitingForAgentsFieldSpecified;
            }
            set {
                this.allowCallWaitingForAgentsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableNotReachableForwarding {
            get {
                return this.enableNotReachableForwardingField;
            }
            set {
                this.enableNotReachableForwardingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNotReachableForwardingSpecified {
            get {
                return this.enableNotReachableForwardingFieldSpecified;
            }
            set {
                this.enableNotReachableForwardingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string notReachableForwardToPhoneNumber {
            get {
                return this.notReachableForwardToPhoneNumberField;
            }
            set {
                this.notReachableForwardToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool makeBusyWhenNotReachable {
            get {
                return this.makeBusyWhenNotReachableField;
            }
            set {
                this.makeBusyWhenNotReachableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeBusyWhenNotReachableSpecified {
            get {
                return this.makeBusyWhenNotReachableFieldSpecified;
            }
            set {
                this.makeBusyWhenNotReachableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowMembersToControlGroupBusy {
            get {
                return this.allowMembersToControlGroupBusyField;
            }
            set {
                this.allowMembersToControlGroupBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowMembersToControlGroupBusySpecified {
            get {
                return this.allowMembersToControlGroupBusyFieldSpecified;
            }
            set {
                this.allowMembersToControlGroupBusyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableGroupBusy {
            get {
                return this.enableGroupBusyField;
            }
            set {
                this.enableGroupBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGroupBusySpecified {
            get {
                return this.enableGroupBusyFieldSpecified;
            }
            set {
                this.enableGroupBusyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userService", IsNullable=false)]
        public CombinedUserServiceAssignment[] serviceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
        
        /// <remarks/>
        public ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelection {
            get {
                return this.thirdPartyVoiceMailServerSelectionField;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerSelectionSpecified {
            get {
                return this.thirdPartyVoiceMailServerSelectionFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string thirdPartyVoiceMailServerUserServer {
            get {
                return this.thirdPartyVoiceMailServerUserServerField;
            }
            set {
                this.thirdPartyVoiceMailServerUserServerField = value;
            }
        }
        
        /// <remarks/>
        public ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdType {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeField;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerMailboxIdTypeSpecified {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string thirdPartyVoiceMailMailboxURL {
            get {
                return this.thirdPartyVoiceMailMailboxURLField;
            }
            set {
                this.thirdPartyVoiceMailMailboxURLField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupCombinedGetInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public partial class GroupHuntGroupCombinedDeleteInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }
}
