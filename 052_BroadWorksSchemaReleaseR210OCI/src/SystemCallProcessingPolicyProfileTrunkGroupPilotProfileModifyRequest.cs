namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///<para>
    /// The body of the <code><b>SystemCallProcessingPolicyProfileTrunkGroupPilotProfileModifyRequest</b></code> request is used to modify the profile for trunk group pilot.
    ///</para>
    ///<para>
    /// All the options in the profile are LEAVE_UNCHANGED and use the corresponding value in the system Call Processing Policy when 
    /// the trunk group pilot profile is first created. The system administrator may change these values later, as well as the call processing 
    /// policies defined on the system profile page. The customized data is preserved through all subsequent upgrades. However, if 
    /// a system administrator decides to change some of the LEAVE_UNCHANGED settings on the system profile web page such that it 
    /// is no longer an LEAVE_UNCHANGED setting, it will change all group profiles that are using that setting to use the new setting. 
    /// System administrator can always go to individual group profiles and set the correct values.
    ///</para>
    ///<para>
    /// The response is either a <code><b>SuccessResponse</b></code> or an <code><b>ErrorResponse</b></code>.
    ///</para>
    ///<para>
    /// The following elements are only used in AS data mode:
    ///</para>
    /// <list type="bullet">
    /// <item><description>useEnterpriseCLIDForPrivateCallCategory</description></item>
    /// <item><description>supportedMediaSetName</description></item>
    /// </list>
    ///<para>
    /// The following element is only used in XS data mode:
    ///</para>
    /// <list type="bullet">
    /// <item><description>useIncomingCLIDPolicy</description></item>
    /// </list>
    /// <para>
    /// The following elements are only available in data mode when AS or XS is enabled:
    /// </para>
    /// <list type="bullet">
    /// <item>clidPolicy</item>
    /// <item>enterpriseCallsCLIDPolicy</item>
    /// <item>serviceProviderGroupCallsCLIDPolicy</item>
    /// <item>enableDialableCallerID</item>
    /// <item>allowAlternateNumbersForRedirectingIdentity</item>
    /// <item>allowConfigurableCLIDForRedirectingIdentity</item>
    /// <item>allowDepartmentCLIDNameOverride</item>
    /// <item>blockCallingNameForExternalCalls</item>
    /// </list>
    /// <para>
    /// When AS or XS is not enabled, the <code><b>enableDialableCallerID</b></code> 
    /// and <code><b>allowDepartmentCLIDNameOverride</b></code> elements are ignored, 
    /// and the enterprise and service provider level splits are collapsed into just
    /// one level (Enterprise Calls and Service Provider Calls respectively) and mapped to the
    /// following parameters:
    /// </para>
    /// <para>
    /// Note that from Release 14.0, call category is obsoleted in AS or XS mode.
    /// </para>
    /// <list type="bullet">
    /// <item>Translate the old <code><b>enterpriseCallsCLIDPolicy</b></code> that had removed call category value -- </item>
    /// <item><code><b>(INHERIT_FROM_SERVICE_PROVIDER or SELECTED_FROM_AVAILABLE_CALLING_LINE_IDS)</b></code>, to the value of the new <code><b>enterpriseGroupCallsCLIDPolicy</b></code> unchanged.</item>
    /// <item>Translate the old <code><b>enterpriseCallsCLIDPolicy</b></code> that had "Private Call Category" value,  <code><b>SELECT_FROM_PHONE_NUMBER_FIELDS</b></code>, to the value of the new <code><b>enterpriseGroupCallsCLIDPolicy</b></code> <code><b>USE_DN_FROM_PHONE_NUMBER_FIELDS</b></code>.</item>
    /// <item>Translate the old <code><b>enterpriseCallsCLIDPolicy</b></code> that had "Public Call Category" value -- <code><b>RECEIVE_FROM_PUBLIC_NETWORK</b></code>, to the value of new <code><b>enterpriseGroupCallsCLIDPolicy</b></code> unchanged. 
    /// <para>
    /// Also the <code><b>serviceProviderGroupCallsCLIDPolicy</b></code> is set to the same value as the <code><b>clidPolicy</b></code>.
    /// </para>
    /// </item>
    /// </list>
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallProcessingPolicyProfileTrunkGroupPilotProfileModifyRequest : OCIRequest {
        
        private string callProcessingPolicyProfileNameField;
        
        private bool useCLIDPolicyField;
        
        private bool useCLIDPolicyFieldSpecified;
        
        private GroupCLIDPolicy clidPolicyField;
        
        private bool clidPolicyFieldSpecified;
        
        private GroupCLIDPolicy emergencyClidPolicyField;
        
        private bool emergencyClidPolicyFieldSpecified;
        
        private bool allowAlternateNumbersForRedirectingIdentityField;
        
        private bool allowAlternateNumbersForRedirectingIdentityFieldSpecified;
        
        private bool useGroupNameField;
        
        private bool useGroupNameFieldSpecified;
        
        private bool blockCallingNameForExternalCallsField;
        
        private bool blockCallingNameForExternalCallsFieldSpecified;
        
        private bool allowConfigurableCLIDForRedirectingIdentityField;
        
        private bool allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
        
        private bool allowDepartmentCLIDNameOverrideField;
        
        private bool allowDepartmentCLIDNameOverrideFieldSpecified;
        
        private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
        
        private bool enterpriseCallsCLIDPolicyFieldSpecified;
        
        private EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicyField;
        
        private bool enterpriseGroupCallsCLIDPolicyFieldSpecified;
        
        private ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicyField;
        
        private bool serviceProviderGroupCallsCLIDPolicyFieldSpecified;
        
        private bool useMediaPolicyField;
        
        private bool useMediaPolicyFieldSpecified;
        
        private MediaPolicySelection mediaPolicySelectionField;
        
        private bool mediaPolicySelectionFieldSpecified;
        
        private string supportedMediaSetNameField;
        
        private bool useCallLimitsPolicyField;
        
        private bool useCallLimitsPolicyFieldSpecified;
        
        private bool useMaxSimultaneousCallsField;
        
        private bool useMaxSimultaneousCallsFieldSpecified;
        
        private int maxSimultaneousCallsField;
        
        private bool maxSimultaneousCallsFieldSpecified;
        
        private bool useMaxSimultaneousVideoCallsField;
        
        private bool useMaxSimultaneousVideoCallsFieldSpecified;
        
        private int maxSimultaneousVideoCallsField;
        
        private bool maxSimultaneousVideoCallsFieldSpecified;
        
        private bool useMaxCallTimeForAnsweredCallsField;
        
        private bool useMaxCallTimeForAnsweredCallsFieldSpecified;
        
        private int maxCallTimeForAnsweredCallsMinutesField;
        
        private bool maxCallTimeForAnsweredCallsMinutesFieldSpecified;
        
        private bool useMaxCallTimeForUnansweredCallsField;
        
        private bool useMaxCallTimeForUnansweredCallsFieldSpecified;
        
        private int maxCallTimeForUnansweredCallsMinutesField;
        
        private bool maxCallTimeForUnansweredCallsMinutesFieldSpecified;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private bool useMaxConcurrentRedirectedCallsFieldSpecified;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool maxConcurrentRedirectedCallsFieldSpecified;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private bool useMaxFindMeFollowMeDepthFieldSpecified;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        private bool maxConcurrentFindMeFollowMeInvocationsFieldSpecified;
        
        private int maxFindMeFollowMeDepthField;
        
        private bool maxFindMeFollowMeDepthFieldSpecified;
        
        private int maxRedirectionDepthField;
        
        private bool maxRedirectionDepthFieldSpecified;
        
        private bool useTranslationRoutingPolicyField;
        
        private bool useTranslationRoutingPolicyFieldSpecified;
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool networkUsageSelectionFieldSpecified;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private bool enableEnterpriseExtensionDialingFieldSpecified;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionFieldSpecified;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryField;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
        
        private bool useIncomingCLIDPolicyField;
        
        private bool useIncomingCLIDPolicyFieldSpecified;
        
        private bool enableDialableCallerIDField;

        private bool enableDialableCallerIDFieldSpecified;

        /// <summary>
        /// Group Call Processing Policy Profile Name.
        /// The following case-sensitive named constant is accepted for this element:
        ///    Call_Processing_Group_Assignment = Call_Processing_Group_Assignment
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callProcessingPolicyProfileName {
            get {
                return this.callProcessingPolicyProfileNameField;
            }
            set {
                this.callProcessingPolicyProfileNameField = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, uses the group's CLID
        /// restriction and the emergency CLID restriction policy.
        /// If <code><b>false</b></code>, the group-level Calling Line ID Policies are configured individually in the next elements:
        /// <code><b>clidPolicy</b></code>, <code><b>enterpriseCallsCLIDPolicy</b></code>,
        /// <code><b>serviceProviderGroupCallsCLIDPolicy</b></code>, <code><b>enableDialableCallerID</b></code>,
        /// and <code><b>emergencyClidPolicy</b></code>.
        /// </summary>
        public bool useCLIDPolicy {
            get {
                return this.useCLIDPolicyField;
            }
            set {
                this.useCLIDPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, option useCLIDPolicy is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCLIDPolicySpecified {
            get {
                return this.useCLIDPolicyFieldSpecified;
            }
            set {
                this.useCLIDPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// CLID Policy to use for calls of category private (i.e., this group), for
        /// AS or XS platform only.
        /// </summary>
        public GroupCLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, Calling Line ID Policy to use for calls of category private
        /// (i.e. this group) is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clidPolicySpecified {
            get {
                return this.clidPolicyFieldSpecified;
            }
            set {
                this.clidPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Calling Line ID Policy to use for emergency calls.
        /// </summary>
        public GroupCLIDPolicy emergencyClidPolicy {
            get {
                return this.emergencyClidPolicyField;
            }
            set {
                this.emergencyClidPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, emergency Calling Line ID Policy is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencyClidPolicySpecified {
            get {
                return this.emergencyClidPolicyFieldSpecified;
            }
            set {
                this.emergencyClidPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Allow Alternate numbers for redirecting identity. 
        /// This element is only used for profiles which do not use the CLID Policy and for AS or XS platforms only.
        /// </summary>
        public bool allowAlternateNumbersForRedirectingIdentity {
            get {
                return this.allowAlternateNumbersForRedirectingIdentityField;
            }
            set {
                this.allowAlternateNumbersForRedirectingIdentityField = value;
            }
        }
        
        /// <summary>
        /// When true, allows alternate numbers for redirecting identity is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowAlternateNumbersForRedirectingIdentitySpecified {
            get {
                return this.allowAlternateNumbersForRedirectingIdentityFieldSpecified;
            }
            set {
                this.allowAlternateNumbersForRedirectingIdentityFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, uses the group name as the Calling Line
        /// name instead of the user's name. Normally, CallerID handling for Extension dialing Policy calls is different than call to the PSTN.
        /// For enterprise calls it is common to have CallerID information to include both name and numbers :
        ///   1. For calls to the PSTN - BroadWorks users should use their normal DN's and User names.
        ///   2. For calls to a user's Extension - BroadWorks users should prefer to use shorten names instead of User names.
        /// To support this feature there is a new optioins "Use Group Name" on the Call Proceesing Policy.
        /// When an Administrator or end user selects this option : Enterprise calls will use the "Group Name" and "Extension" instead of the users name and number (DN).
        /// </summary>
        public bool useGroupName {
            get {
                return this.useGroupNameField;
            }
            set {
                this.useGroupNameField = value;
            }
        }
        
        /// <summary>
        /// When true, Allows the user or administrator to specify whether or not Group Name is used.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupNameSpecified {
            get {
                return this.useGroupNameFieldSpecified;
            }
            set {
                this.useGroupNameFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// When this option is enabled, CLN value will not be available for external calls, even if generated. This takes care of network EC limitation, caused by presenting CLN for external calls.
        /// </summary>
        public bool blockCallingNameForExternalCalls {
            get {
                return this.blockCallingNameForExternalCallsField;
            }
            set {
                this.blockCallingNameForExternalCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, option blockCallingNameForExternalCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockCallingNameForExternalCallsSpecified {
            get {
                return this.blockCallingNameForExternalCallsFieldSpecified;
            }
            set {
                this.blockCallingNameForExternalCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, allows alternate number for redirecting identity to be 
        /// configurable for selected call typings.
        /// This element is only used for profiles which do not use the CLID Policy and for AS or XS platforms only.
        /// </summary>
        public bool allowConfigurableCLIDForRedirectingIdentity {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityField;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityField = value;
            }
        }
        
        /// <summary>
        /// When true, the allowConfigurableCLIDForRedirectingIdentity setting is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowConfigurableCLIDForRedirectingIdentitySpecified {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, allows this group to override enterprise CLID name for calls to
        /// extension number that map to a department. When this option is
        /// enabled but department name is not specificed, system default name will be used for Department number.
        /// This element is only used for profiles which do not use the CLID Policy and for AS or XS platforms only.
        /// </summary>
        public bool allowDepartmentCLIDNameOverride {
            get {
                return this.allowDepartmentCLIDNameOverrideField;
            }
            set {
                this.allowDepartmentCLIDNameOverrideField = value;
            }
        }
        
        /// <summary>
        /// When true, option allowDepartmentCLIDNameOverride is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDepartmentCLIDNameOverrideSpecified {
            get {
                return this.allowDepartmentCLIDNameOverrideFieldSpecified;
            }
            set {
                this.allowDepartmentCLIDNameOverrideFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Calling Line ID Policy to use for enterprise calls - AS or XS platforms only.
        /// The following values along with various combinations of them are valid for this element:
        ///  - USE_EXTENSION_OF_DESTINATION         - Use the extension of the destination.
        /// - USE_EXTENSION_OF_ORIGINATOR            - Use the extension of the originator.
        /// - USE_EXTENSION_OF_DESTINATION_REDIRECTING_ENTITY     - Use the extension of the destination's redirecting entity.
        /// - USE_EXTENSION_OF_ORIGINATOR_REDIRECTING_ENTITY      - Use the extension of the originator's redirecting entity.
        /// - DEPARTMENT_OF_DESTINATION        - Use the group-level department name of the destination.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_DESTINATION           - Use the service provider-level department name of the destination.
        /// - DEPARTMENT_OF_DESTINATION_REDIRECTING_ENTITY       - Use the group-level department of destination's redirecting entity.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_DESTINATION_REDIRECTING_ENTITY - Use the service provider-level department name of destination's redirecting entity.
        /// - DEPARTMENT_OF_ORIGINATOR        - Use the group-level department name of the originator.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_ORIGINATOR           - Use the service provider-level department name of the originator.
        /// - DEPARTMENT_OF_ORIGINATOR_REDIRECTING_ENTITY       - Use the group-level department of originator's redirecting entity.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_ORIGINATOR_REDIRECTING_ENTITY - Use the service provider-level department name of originator's redirecting entity.
        /// - ENTERPRISE_EXTENSION_OF_DESTINATION        - Use the enterprise-level extension of the destination.
        /// - ENTERPRISE_EXTENSION_OF_DESTINATION_REDIRECTING_ENTITY - Use the enterprise-level extension of the destination's redirecting entity.
        /// - ENTERPRISE_EXTENSION_OF_ORIGINATOR         - Use the enterprise-level extension of the originator.
        /// - ENTERPRISE_EXTENSION_OF_ORIGINATOR_REDIRECTING_ENTITY - Use the enterprise-level extension of the originator's redirecting entity.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_DESTINATION        - Use the service provider-level department name of the destination.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_DESTINATION_REDIRECTING_ENTITY - Use the service provider-level department name of the destination's redirecting entity.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_ORIGINATOR           - Use the service provider-level department name of the originator.
        /// - SERVICE_PROVIDER_DEPARTMENT_OF_ORIGINATOR_REDIRECTING_ENTITY - Use the service provider-level department name of the originator's redirecting entity.
        /// </summary>
        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy {
            get {
                return this.enterpriseCallsCLIDPolicyField;
            }
            set {
                this.enterpriseCallsCLIDPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, Calling Line ID Policy to use for enterprise calls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enterpriseCallsCLIDPolicySpecified {
            get {
                return this.enterpriseCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.enterpriseCallsCLIDPolicyFieldSpecified = value;
            }
        }

        /// <summary>
        /// Calling Line ID Policy to use for enterprise group calls - AS platform only.
        /// </summary>
        public EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicy {
            get {
                return this.enterpriseGroupCallsCLIDPolicyField;
            }
            set {
                this.enterpriseGroupCallsCLIDPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, Calling Line ID Policy to use for enterprise group calls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enterpriseGroupCallsCLIDPolicySpecified {
            get {
                return this.enterpriseGroupCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.enterpriseGroupCallsCLIDPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Calling Line ID Policy to use for service provider group calls - AS platform only.
        /// </summary>
        public ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicy {
            get {
                return this.serviceProviderGroupCallsCLIDPolicyField;
            }
            set {
                this.serviceProviderGroupCallsCLIDPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, Calling Line ID Policy to use for service provider group calls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderGroupCallsCLIDPolicySpecified {
            get {
                return this.serviceProviderGroupCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.serviceProviderGroupCallsCLIDPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, uses the group's media policy.
        /// </summary>
        public bool useMediaPolicy {
            get {
                return this.useMediaPolicyField;
            }
            set {
                this.useMediaPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMediaPolicy is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMediaPolicySpecified {
            get {
                return this.useMediaPolicyFieldSpecified;
            }
            set {
                this.useMediaPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Media Policy Style.
        /// </summary>
        public MediaPolicySelection mediaPolicySelection {
            get {
                return this.mediaPolicySelectionField;
            }
            set {
                this.mediaPolicySelectionField = value;
            }
        }
        
        /// <summary>
        /// When true, element mediaPolicySelection is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaPolicySelectionSpecified {
            get {
                return this.mediaPolicySelectionFieldSpecified;
            }
            set {
                this.mediaPolicySelectionFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// supportedMediaSetName.
        /// Warning: This property has been deprecated under the new trunk group architecture. The media handling is now only controlled at the trunk group level.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, uses the group's call limits policy;
        /// otherwise, the individual call limit policies defined in the next
        /// elements: <code><b>useMaxSimultaneousCalls</b></code>, <code><b>maxSimultaneousCalls</b></code>,
        /// <code><b>useMaxCallTimeForAnsweredCalls</b></code>, <code><b>maxCallTimeForAnsweredCallsMinutes</b></code>,
        /// <code><b>useMaxCallTimeForUnansweredCalls</b></code>, <code><b>maxCallTimeForUnansweredCallsMinutes</b></code>,
        /// <code><b>useMaxConcurrentRedirectedCalls</b></code>, <code><b>maxConcurrentRedirectedCalls</b></code>,
        /// <code><b>useMaxConcurrentFindMeFollowMeInvocations</b></code>, <code><b>maxConcurrentFindMeFollowMeInvocations</b></code>,
        /// <code><b>useMaxFindMeFollowMeDepth</b></code>, <code><b>maxFindMeFollowMeDepth</b></code>, and
        /// <code><b>maxRedirectionDepth</b></code>. When set to FALSE, at least one of the individual call
        /// limit policies should be TRUE.
        /// </summary>
        public bool useCallLimitsPolicy {
            get {
                return this.useCallLimitsPolicyField;
            }
            set {
                this.useCallLimitsPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, option useCallLimitsPolicy is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCallLimitsPolicySpecified {
            get {
                return this.useCallLimitsPolicyFieldSpecified;
            }
            set {
                this.useCallLimitsPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, overrides the default maximum number of
        /// simultaneous calls for users in this group with the number in the
        /// <code><b>maxSimultaneousCalls</b></code> field. This element only
        /// applies if <code><b>useCallLimitsPolicy</b></code> is <code><b>false</b></code>.
        ///  </summary>
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMaxSimultaneousCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousCallsSpecified {
            get {
                return this.useMaxSimultaneousCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum number of simultaneous calls.
        /// </summary>
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxSimultaneousCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousCallsSpecified {
            get {
                return this.maxSimultaneousCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, overrides the default maximum number of
        /// simultaneous video calls for users in this group with the number in
        /// the <code><b>maxSimultaneousVideoCalls</b></code> field. This element only
        /// applies if <code><b>useCallLimitsPolicy</b></code> is <code><b>false</b></code>.
        /// </summary>
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMaxSimultaneousVideoCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousVideoCallsSpecified {
            get {
                return this.useMaxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousVideoCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum number of simultaneous video calls.
        /// </summary>
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxSimultaneousVideoCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousVideoCallsSpecified {
            get {
                return this.maxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousVideoCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, overrides the default maximum time for
        /// answered calls in this group  with the number in the
        /// <code><b>maxCallTimeForAnsweredCallsMinutes</b></code> field. This element only
        /// applies if <code><b>useCallLimitsPolicy</b></code> is <code><b>false</b></code>.
        ///  </summary>
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMaxCallTimeForAnsweredCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxCallTimeForAnsweredCallsSpecified {
            get {
                return this.useMaxCallTimeForAnsweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum time for an answered call in minutes.
        /// </summary>
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxCallTimeForAnsweredCallsMinutes is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForAnsweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, overrides the default maximum time for unanswered
        /// calls in this group with the number in the
        /// <code><b>maxCallTimeForUnansweredCallsMinutes</b></code> field. This element only
        /// applies if <code><b>useCallLimitsPolicy</b></code> is <code><b>false</b></code>.
        /// </summary>
        public bool useMaxCallTimeForUnansweredCalls {
            get {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMaxCallTimeForUnansweredCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxCallTimeForUnansweredCallsSpecified {
            get {
                return this.useMaxCallTimeForUnansweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum time for an unanswered call in minutes.
        /// </summary>
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxCallTimeForUnansweredCallsMinutes is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForUnansweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, overrides the default maximum number of
        /// concurrent redirected calls for users in this group with the number
        /// in the <code><b>maxConcurrentRedirectedCalls</b></code> field. This element only
        /// applies if <code><b>useCallLimitsPolicy</b></code> is <code><b>false</b></code>.
        /// </summary>
        public bool useMaxConcurrentRedirectedCalls {
            get {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMaxConcurrentRedirectedCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentRedirectedCallsSpecified {
            get {
                return this.useMaxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.useMaxConcurrentRedirectedCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum number of concurrent redirected calls.
        /// </summary>
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxConcurrentRedirectedCalls is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentRedirectedCallsSpecified {
            get {
                return this.maxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.maxConcurrentRedirectedCallsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, enables the maximum depth of FindMe-FollowMe
        /// forwarding for users in this group. This element only
        /// applies if <code><b>useCallLimitsPolicy</b></code> is <code><b>false</b></code>.
        /// </summary>
        public bool useMaxFindMeFollowMeDepth {
            get {
                return this.useMaxFindMeFollowMeDepthField;
            }
            set {
                this.useMaxFindMeFollowMeDepthField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMaxFindMeFollowMeDepth is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxFindMeFollowMeDepthSpecified {
            get {
                return this.useMaxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.useMaxFindMeFollowMeDepthFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, overrides the default maximum number
        /// of concurrent active FindMe-FollowMe logins for users in this group
        /// with the number in the <code><b>maxConcurrentFindMeFollowMeInvocations</b></code>
        /// field. This element only applies if <code><b>useCallLimitsPolicy</b></code> is <code><b>false</b></code>.
        /// </summary>
        public bool useMaxConcurrentFindMeFollowMeInvocations {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        /// <summary>
        /// When true, option useMaxConcurrentFindMeFollowMeInvocations is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum number of concurrent FindMe-FollowMe invocations.
        /// </summary>
        public int maxConcurrentFindMeFollowMeInvocations {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxConcurrentFindMeFollowMeInvocations is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum depth of FindMe-FollowMe.
        /// </summary>
        public int maxFindMeFollowMeDepth {
            get {
                return this.maxFindMeFollowMeDepthField;
            }
            set {
                this.maxFindMeFollowMeDepthField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxFindMeFollowMeDepth is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFindMeFollowMeDepthSpecified {
            get {
                return this.maxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.maxFindMeFollowMeDepthFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Maximum depth of a redirection.
        /// </summary>
        public int maxRedirectionDepth {
            get {
                return this.maxRedirectionDepthField;
            }
            set {
                this.maxRedirectionDepthField = value;
            }
        }
        
        /// <summary>
        /// When true, element maxRedirectionDepth is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRedirectionDepthSpecified {
            get {
                return this.maxRedirectionDepthFieldSpecified;
            }
            set {
                this.maxRedirectionDepthFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, uses the group's translation and
        /// routing policy; otherwise, network usage selection policy described
        /// in the next element: <code><b>networkUsageSelection</b></code>.
        /// </summary>
        public bool useTranslationRoutingPolicy {
            get {
                return this.useTranslationRoutingPolicyField;
            }
            set {
                this.useTranslationRoutingPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, option useTranslationRoutingPolicy is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useTranslationRoutingPolicySpecified {
            get {
                return this.useTranslationRoutingPolicyFieldSpecified;
            }
            set {
                this.useTranslationRoutingPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Network Usage Selection Style.
        /// </summary>
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        /// <summary>
        /// When true, element networkUsageSelection is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkUsageSelectionSpecified {
            get {
                return this.networkUsageSelectionFieldSpecified;
            }
            set {
                this.networkUsageSelectionFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, enables enterprise extension dialing
        /// (i.e., dialing just the extension). In AS mode, when this service is disabled, users will be able to dial the extension
        /// of any enterprise user, but all calls will be treated as external to the enterprise
        /// as per the <code><b>enterpriseCallsCLIDPolicy</b></code> and
        /// <code><b>serviceProviderGroupCallsCLIDPolicy</b></code> selections.
        /// If this service has an active code activated for users this flag
        /// will automatically be changed to <code><b>true</b></code> whenever the first user
        /// in the group activates this service. Similarly, the flag will
        /// automatically be changed to <code><b>false</b></code> when the last user
        /// in the group deactivates this service.
        /// </summary>
        public bool enableEnterpriseExtensionDialing {
            get {
                return this.enableEnterpriseExtensionDialingField;
            }
            set {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }
        
        /// <summary>
        /// When true, element enableEnterpriseExtensionDialing is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEnterpriseExtensionDialingSpecified {
            get {
                return this.enableEnterpriseExtensionDialingFieldSpecified;
            }
            set {
                this.enableEnterpriseExtensionDialingFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, enforces the group calling line ID restrictions.
        /// The group level calling line ID restriction will be enforced even for a private call.
        /// By default, this option is disabled as it is common to present a group calling line ID inside an enterprise.
        /// </summary>
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        /// <summary>
        /// When true, option enforceGroupCallingLineIdentityRestriction is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceGroupCallingLineIdentityRestrictionSpecified {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionFieldSpecified;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, enforces the enterprise calling line ID restrictions.
        /// The enterprise level calling line ID restriction will be enforced even for a private call.
        /// An example of when this should be enabled is for a hosting environment where all users of the enterprise
        /// should share an enterprise trunk and use the enterprise's calling line ID for all inter-group as well
        /// as external calls and to override other levels of restriction for private calls.
        /// </summary>
        public bool enforceEnterpriseCallingLineIdentityRestriction {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        /// <summary>
        /// When true, option enforceEnterpriseCallingLineIdentityRestriction is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceEnterpriseCallingLineIdentityRestrictionSpecified {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, allows the enterprise group call typing for a private dialing plan.
        /// </summary>
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }
        
        /// <summary>
        /// When true, element allowEnterpriseGroupCallTypingForPrivateDialingPlan is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlanSpecified {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, allows the enterprise group call typing for a public dialing plan.
        /// </summary>
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }
        
        /// <summary>
        /// When true, element allowEnterpriseGroupCallTypingForPublicDialingPlan is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlanSpecified {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, then all levels of private numbers are allowed, and there is no enforcement of the CLID-sending restrictions.
        /// </summary>
        public bool overrideCLIDRestrictionForPrivateCallCategory {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryField;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryField = value;
            }
        }
        
        /// <summary>
        /// When true, element overrideCLIDRestrictionForPrivateCallCategory is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideCLIDRestrictionForPrivateCallCategorySpecified {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Send enterprise caller ID for private calls instead of group calling line ID.
        /// </summary>
        public bool useEnterpriseCLIDForPrivateCallCategory {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryField;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryField = value;
            }
        }
        
        /// <summary>
        /// When true, element useEnterpriseCLIDForPrivateCallCategory is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEnterpriseCLIDForPrivateCallCategorySpecified {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Use Incoming Calling Line ID Policy.
        /// </summary>
        public bool useIncomingCLIDPolicy {
            get {
                return this.useIncomingCLIDPolicyField;
            }
            set {
                this.useIncomingCLIDPolicyField = value;
            }
        }
        
        /// <summary>
        /// When true, element useIncomingCLIDPolicy is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useIncomingCLIDPolicySpecified {
            get {
                return this.useIncomingCLIDPolicyFieldSpecified;
            }
            set {
                this.useIncomingCLIDPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// If <code><b>true</b></code>, allows users to prepend the dialed phone
        /// number with a code that specifies which number is to be used for
        /// Caller-ID instead of user's DN or Calling Line ID. This property
        /// only applies if the <code><b>clidPolicy</b></code> property is not
        /// <code><b>PREPEND_CLID</b></code>.
        /// This property is only available is XS or AS mode.
        /// </summary>
        public bool enableDialableCallerID {
            get {
                return this.enableDialableCallerIDField;
            }
            set {
                this.enableDialableCallerIDField = value;
            }
        }
        
        /// <summary>
        /// When true, element enableDialableCallerID is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDialableCallerIDSpecified {
            get {
                return this.enableDialableCallerIDFieldSpecified;
            }
            set {
                this.enableDialableCallerIDFieldSpecified = value;
            }
        }
        
        public SystemCallProcessingPolicyProfileTrunkGroupPilotProfileModifyRequest() {
        }
    }
}
