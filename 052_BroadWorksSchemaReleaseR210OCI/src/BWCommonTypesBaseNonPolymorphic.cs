using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum SystemSIPSupportedInterface {
        
        /// <remarks/>
        Access,
        
        /// <remarks/>
        Network,
        
        /// <remarks/>
        Both,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum SystemUserCallingLineIdSelection {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Disable All")]
        DisableAll,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Enable All")]
        EnableAll,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Enable All Except Emergency")]
        EnableAllExceptEmergency,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Enable Emergency Only")]
        EnableEmergencyOnly,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum SystemVoicePortalScope {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Service Provider")]
        ServiceProvider,
        
        /// <remarks/>
        System,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum ThirdPartyVoiceMailSupportMailboxIdType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("User Or Group Phone Number")]
        UserOrGroupPhoneNumber,
        
        /// <remarks/>
        URL,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum ThirdPartyVoiceMailSupportServerSelection {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Group Mail Server")]
        GroupMailServer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("User Specific Mail Server")]
        UserSpecificMailServer,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TransportProtocol {
        
        /// <remarks/>
        UDP,
        
        /// <remarks/>
        TCP,
        
        /// <remarks/>
        Unspecified,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupCLIDSourceForScreenedCallsPolicy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Profile Name Profile Number")]
        ProfileNameProfileNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Received Name Profile Number")]
        ReceivedNameProfileNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Received Name Received Number")]
        ReceivedNameReceivedNumber,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupCallForwardingAlwaysAction {
        
        /// <remarks/>
        Forward,
        
        /// <remarks/>
        Reroute,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupCapacityExceededAction {
        
        /// <remarks/>
        Forward,
        
        /// <remarks/>
        Reroute,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupImplicitRegistrationSetSupportPolicy {
        
        /// <remarks/>
        Enabled,
        
        /// <remarks/>
        Disabled,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupOutOfDialogPBXRedirectionCLIDMapping {
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Enabled And Ignore Policies")]
        EnabledAndIgnorePolicies,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Enabled And Apply Policies")]
        EnabledAndApplyPolicies,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupPilotUserCallOptimizationPolicy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Optimize For User Services")]
        OptimizeForUserServices,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Optimize For High Call Volume")]
        OptimizeForHighCallVolume,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("All Originating Calls")]
        AllOriginatingCalls,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unscreened Originating Calls")]
        UnscreenedOriginatingCalls,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupPilotUserCallingLineIdentityUsagePolicy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("All Originating Calls")]
        AllOriginatingCalls,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unscreened Originating Calls")]
        UnscreenedOriginatingCalls,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Calls")]
        NoCalls,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupPilotUserChargeNumberUsagePolicy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("All Originating Calls")]
        AllOriginatingCalls,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unscreened Originating Calls")]
        UnscreenedOriginatingCalls,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Calls")]
        NoCalls,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupSIPIdentityForPilotAndProxyTrunkModesPolicy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pilot User")]
        PilotUser,
        
        /// <remarks/>
        User,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupState {
        
        /// <remarks/>
        Available,
        
        /// <remarks/>
        Unavailable,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupSupportConnectedIdentityPolicy {
        
        /// <remarks/>
        Enabled,
        
        /// <remarks/>
        Disabled,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupUnreachableDestinationAction {
        
        /// <remarks/>
        Forward,
        
        /// <remarks/>
        Reroute,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupUnscreenedRedirectionHandling {
        
        /// <remarks/>
        Reject,
        
        /// <remarks/>
        Ignore,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ignore If Unscreened Calls Disallowed")]
        IgnoreIfUnscreenedCallsDisallowed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Reject If Unscreened Calls Disallowed")]
        RejectIfUnscreenedCallsDisallowed,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupUserCreationMode {
        
        /// <remarks/>
        Extension,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Phone Number")]
        PhoneNumber,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupUserCreationSIPURIFormat {
        
        /// <remarks/>
        Extension,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("National DN")]
        NationalDN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("E164 Format No Plus")]
        E164FormatNoPlus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("E164 Format")]
        E164Format,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupUserCreationTaskStatus {
        
        /// <remarks/>
        Pending,
        
        /// <remarks/>
        Processing,
        
        /// <remarks/>
        Completed,
        
        /// <remarks/>
        Failed,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupUserCreationUserIdFormat {
        
        /// <remarks/>
        Extension,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("National DN")]
        NationalDN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("E164 Format No Plus")]
        E164FormatNoPlus,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkGroupUserLookupPolicy {
        
        /// <remarks/>
        Basic,
        
        /// <remarks/>
        Extended,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TrunkMode {
        
        /// <remarks/>
        Pilot,
        
        /// <remarks/>
        Proxy,
        
        /// <remarks/>
        User,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum UnassignPhoneNumbersLevel {
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Service Provider")]
        ServiceProvider,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum UnscreenedPresentationIdentityPolicy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Profile Presentation Identity")]
        ProfilePresentationIdentity,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unscreened Presentation Identity")]
        UnscreenedPresentationIdentity,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unscreened Presentation Identity With Profile Domain")]
        UnscreenedPresentationIdentityWithProfileDomain,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum UserDevicePolicyLineMode {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Single User Private and Shared")]
        SingleUserPrivateandShared,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Multiple User Shared")]
        MultipleUserShared,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum SystemPasswordRulesApplyTo {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("System, Provisioning Administrator")]
        SystemProvisioningAdministrator,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("System, Provisioning, Service Provider Administrator")]
        SystemProvisioningServiceProviderAdministrator,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Administrator and User")]
        AdministratorandUser,
    }
}
