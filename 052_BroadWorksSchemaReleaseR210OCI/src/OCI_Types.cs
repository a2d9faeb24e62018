namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SearchMode {

        [System.Xml.Serialization.XmlEnumAttribute("Starts With")]
        StartsWith,
        
        Contains,
        
        [System.Xml.Serialization.XmlEnumAttribute("Equal To")]
        EqualTo,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SelectiveCallRejectionCriteriaCallTypeSelection {
        
        Any,
        
        Forwarded,
        
        [System.Xml.Serialization.XmlEnumAttribute("Specified Only")]
        SpecifiedOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceInvocationDisposition {
        
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Hold/Retrieve")]
        AutomaticHoldRetrieve,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Always")]
        CallForwardAlways,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Busy")]
        CallForwardBusy,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward No Answer")]
        CallForwardNoAnswer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Not Reachable")]
        CallForwardNotReachable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Selective")]
        CallForwardSelective,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Park")]
        CallPark,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Pickup")]
        CallPickup,
        
        Deflection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Directed Call Pickup")]
        DirectedCallPickup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Call Center")]
        DistributionfromCallCenter,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Hunt Group")]
        DistributionfromHuntGroup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Route Point")]
        DistributionfromRoutePoint,
        
        [System.Xml.Serialization.XmlEnumAttribute("Do Not Disturb")]
        DoNotDisturb,
        
        [System.Xml.Serialization.XmlEnumAttribute("Fax Deposit")]
        FaxDeposit,
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Night Forwarding")]
        GroupNightForwarding,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sequential Ring")]
        SequentialRing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Series Completion")]
        SeriesCompletion,
        
        [System.Xml.Serialization.XmlEnumAttribute("Simultaneous Ring")]
        SimultaneousRing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third Party Deflection")]
        ThirdPartyDeflection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third Party Voice Mail Support")]
        ThirdPartyVoiceMailSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Transfer Consult")]
        TransferConsult,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Capacity Exceeded")]
        TrunkGroupForwardCapacityExceeded,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Unreachable")]
        TrunkGroupForwardUnreachable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Unconditional")]
        TrunkGroupForwardUnconditional,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Mail Transfer")]
        VoiceMailTransfer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Messaging")]
        VoiceMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Find-me/Follow-me")]
        FindmeFollowme,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceInvocationDisposition21 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Hold/Retrieve")]
        AutomaticHoldRetrieve,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Always")]
        CallForwardAlways,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Busy")]
        CallForwardBusy,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward No Answer")]
        CallForwardNoAnswer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Not Reachable")]
        CallForwardNotReachable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Selective")]
        CallForwardSelective,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Park")]
        CallPark,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Pickup")]
        CallPickup,
        
        Deflection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Directed Call Pickup")]
        DirectedCallPickup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Call Center")]
        DistributionfromCallCenter,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Hunt Group")]
        DistributionfromHuntGroup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Route Point")]
        DistributionfromRoutePoint,
        
        [System.Xml.Serialization.XmlEnumAttribute("Do Not Disturb")]
        DoNotDisturb,
        
        [System.Xml.Serialization.XmlEnumAttribute("Fax Deposit")]
        FaxDeposit,
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Night Forwarding")]
        GroupNightForwarding,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sequential Ring")]
        SequentialRing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Series Completion")]
        SeriesCompletion,
        
        [System.Xml.Serialization.XmlEnumAttribute("Simultaneous Ring")]
        SimultaneousRing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third Party Deflection")]
        ThirdPartyDeflection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third Party Voice Mail Support")]
        ThirdPartyVoiceMailSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Transfer Consult")]
        TransferConsult,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Capacity Exceeded")]
        TrunkGroupForwardCapacityExceeded,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Unreachable")]
        TrunkGroupForwardUnreachable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Unconditional")]
        TrunkGroupForwardUnconditional,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Mail Transfer")]
        VoiceMailTransfer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Messaging")]
        VoiceMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Find-me/Follow-me")]
        FindmeFollowme,
        
        [System.Xml.Serialization.XmlEnumAttribute("Personal Assistant")]
        PersonalAssistant,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceInvocationDisposition21sp1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Hold/Retrieve")]
        AutomaticHoldRetrieve,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Always")]
        CallForwardAlways,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Always Secondary")]
        CallForwardAlwaysSecondary,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Busy")]
        CallForwardBusy,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward No Answer")]
        CallForwardNoAnswer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Not Reachable")]
        CallForwardNotReachable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forward Selective")]
        CallForwardSelective,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Park")]
        CallPark,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Pickup")]
        CallPickup,
        
        Deflection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Directed Call Pickup")]
        DirectedCallPickup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Call Center")]
        DistributionfromCallCenter,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Hunt Group")]
        DistributionfromHuntGroup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Distribution from Route Point")]
        DistributionfromRoutePoint,
        
        [System.Xml.Serialization.XmlEnumAttribute("Do Not Disturb")]
        DoNotDisturb,
        
        [System.Xml.Serialization.XmlEnumAttribute("Fax Deposit")]
        FaxDeposit,
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Night Forwarding")]
        GroupNightForwarding,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sequential Ring")]
        SequentialRing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Series Completion")]
        SeriesCompletion,
        
        [System.Xml.Serialization.XmlEnumAttribute("Simultaneous Ring")]
        SimultaneousRing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third Party Deflection")]
        ThirdPartyDeflection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third Party Voice Mail Support")]
        ThirdPartyVoiceMailSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Transfer Consult")]
        TransferConsult,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Capacity Exceeded")]
        TrunkGroupForwardCapacityExceeded,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Unreachable")]
        TrunkGroupForwardUnreachable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trunk Group Forward Unconditional")]
        TrunkGroupForwardUnconditional,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Mail Transfer")]
        VoiceMailTransfer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Messaging")]
        VoiceMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Find-me/Follow-me")]
        FindmeFollowme,
        
        [System.Xml.Serialization.XmlEnumAttribute("Personal Assistant")]
        PersonalAssistant,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServicePackMigrationTaskStatus {
        
        [System.Xml.Serialization.XmlEnumAttribute("Awaiting Edits")]
        AwaitingEdits,
        
        Pending,
        
        Processing,
        
        Terminating,
        
        Terminated,
        
        [System.Xml.Serialization.XmlEnumAttribute("Stopped By System")]
        StoppedBySystem,
        
        Completed,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServicePackMigrationTaskStatus21 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Awaiting Edits")]
        AwaitingEdits,
        
        Pending,
        
        Processing,
        
        Terminating,
        
        Terminated,
        
        [System.Xml.Serialization.XmlEnumAttribute("Stopped By System")]
        StoppedBySystem,
        
        Completed,
        
        Expired,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServicePackMigrationTaskUserSelectionType {
        
        All,
        
        Any,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminAccessDeviceAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Associate User With Device")]
        AssociateUserWithDevice,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminAdminAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminCallingLineIdNumberAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminCommunicationBarringAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminDepartmentAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminDialableCallerIDAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminGroupAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Restricted from Adding or Removing Groups")]
        RestrictedfromAddingorRemovingGroups,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminOfficeZoneAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminPhoneNumberExtensionAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Assign To Services and Users")]
        AssignToServicesandUsers,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminProfileAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminServiceAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("No Authorization")]
        NoAuthorization,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminServicePackAccess {
        
        Full,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminSessionAdmissionControlAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only")]
        ReadOnly,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminType {
        
        Normal,
        
        Customer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Password Reset Only")]
        PasswordResetOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminUserAccess {
        
        Full,
        
        [System.Xml.Serialization.XmlEnumAttribute("Full Profile")]
        FullProfile,
        
        [System.Xml.Serialization.XmlEnumAttribute("Read-Only Profile")]
        ReadOnlyProfile,
        
        [System.Xml.Serialization.XmlEnumAttribute("No Profile")]
        NoProfile,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminVerifyTranslationAndRoutingAccess {
        
        Full,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderAdminWebBrandingAccess {
        
        Full,
        
        None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderConferenceURISettingLevel {
        
        System,
        
        [System.Xml.Serialization.XmlEnumAttribute("Service Provider")]
        ServiceProvider,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderInternalCallsCLIDPolicy {
        
        [System.Xml.Serialization.XmlEnumAttribute("Use Extension")]
        UseExtension,
        
        [System.Xml.Serialization.XmlEnumAttribute("Use External Calls Policy")]
        UseExternalCallsPolicy,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderPasswordRulesApplyTo {
        
        Administrator,
        
        [System.Xml.Serialization.XmlEnumAttribute("Administrator and User")]
        AdministratorandUser,
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Administrator and User External Authentication")]
        GroupAdministratorandUserExternalAuthentication,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceProviderVoicePortalScope {
        
        Group,
        
        [System.Xml.Serialization.XmlEnumAttribute("Service Provider")]
        ServiceProvider,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Auto Attendant")]
        AutoAttendant,
        
        [System.Xml.Serialization.XmlEnumAttribute("Auto Attendant - Standard")]
        AutoAttendantStandard,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Anywhere Portal")]
        BroadWorksAnywherePortal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Center")]
        CallCenter,
        
        [System.Xml.Serialization.XmlEnumAttribute("Find-me/Follow-me")]
        FindmeFollowme,
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Paging")]
        GroupPaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Hunt Group")]
        HuntGroup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Instant Group Call")]
        InstantGroupCall,
        
        [System.Xml.Serialization.XmlEnumAttribute("Instant Conference Bridge")]
        InstantConferenceBridge,
        
        [System.Xml.Serialization.XmlEnumAttribute("Meet-Me Conference Bridge")]
        MeetMeConferenceBridge,
        
        [System.Xml.Serialization.XmlEnumAttribute("Route Point")]
        RoutePoint,
        
        VoiceXML,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SessionAdmissionControlCodecSelectionPolicyType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Highest Weight")]
        HighestWeight,
        
        [System.Xml.Serialization.XmlEnumAttribute("Preferred Codec")]
        PreferredCodec,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SessionAdmissionControlForMusicOnHoldType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Do Not Play")]
        DoNotPlay,
        
        [System.Xml.Serialization.XmlEnumAttribute("Play And Count")]
        PlayAndCount,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SessionTimerRefresher {
        
        Local,
        
        Remote,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SharedCallAppearanceBridgeWarningTone {
        
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("Barge-In")]
        BargeIn,
        
        [System.Xml.Serialization.XmlEnumAttribute("Barge-In and Repeat")]
        BargeInandRepeat,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SignalingAddressType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Non-intelligent Device Addressing")]
        NonintelligentDeviceAddressing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Non-intelligent Proxy Addressing")]
        NonintelligentProxyAddressing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intelligent Device Addressing")]
        IntelligentDeviceAddressing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intelligent Proxy Addressing")]
        IntelligentProxyAddressing,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SimultaneousRingSelection {
        
        [System.Xml.Serialization.XmlEnumAttribute("Do not Ring if on a Call")]
        DonotRingifonaCall,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ring for all Incoming Calls")]
        RingforallIncomingCalls,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SystemAdminType {
        
        System,
        
        Provisioning,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SystemCallType {
        
        Emergency,
        
        Repair,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SystemLicenseType19sp1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Lawful Intercept Event Monitoring")]
        LawfulInterceptEventMonitoring,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lawful Intercept Media Monitoring")]
        LawfulInterceptMediaMonitoring,
        
        [System.Xml.Serialization.XmlEnumAttribute("Enterprise Voice Portal")]
        EnterpriseVoicePortal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Service Packs")]
        ServicePacks,
        
        [System.Xml.Serialization.XmlEnumAttribute("SIP TCP")]
        SIPTCP,
        
        [System.Xml.Serialization.XmlEnumAttribute("Realtime Accounting")]
        RealtimeAccounting,
        
        [System.Xml.Serialization.XmlEnumAttribute("Network-Wide Messaging")]
        NetworkWideMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sh Interface")]
        ShInterface,
        
        [System.Xml.Serialization.XmlEnumAttribute("Destination Trunk Group")]
        DestinationTrunkGroup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployment Studio")]
        DeploymentStudio,
        
        [System.Xml.Serialization.XmlEnumAttribute("Session Admission Control")]
        SessionAdmissionControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("Session Data Replication")]
        SessionDataReplication,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Mobile Manager")]
        BroadWorksMobileManager,
        
        [System.Xml.Serialization.XmlEnumAttribute("System Voice Portal")]
        SystemVoicePortal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Number Portability Query")]
        NumberPortabilityQuery,
        
        [System.Xml.Serialization.XmlEnumAttribute("CLID Delivery Prefix")]
        CLIDDeliveryPrefix,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SystemLicenseType21 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Lawful Intercept Event Monitoring")]
        LawfulInterceptEventMonitoring,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lawful Intercept Media Monitoring")]
        LawfulInterceptMediaMonitoring,
        
        [System.Xml.Serialization.XmlEnumAttribute("Enterprise Voice Portal")]
        EnterpriseVoicePortal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Service Packs")]
        ServicePacks,
        
        [System.Xml.Serialization.XmlEnumAttribute("SIP TCP")]
        SIPTCP,
        
        [System.Xml.Serialization.XmlEnumAttribute("Realtime Accounting")]
        RealtimeAccounting,
        
        [System.Xml.Serialization.XmlEnumAttribute("Network-Wide Messaging")]
        NetworkWideMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sh Interface")]
        ShInterface,
        
        [System.Xml.Serialization.XmlEnumAttribute("Destination Trunk Group")]
        DestinationTrunkGroup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployment Studio")]
        DeploymentStudio,
        
        [System.Xml.Serialization.XmlEnumAttribute("Session Admission Control")]
        SessionAdmissionControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("Session Data Replication")]
        SessionDataReplication,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Mobile Manager")]
        BroadWorksMobileManager,
        
        [System.Xml.Serialization.XmlEnumAttribute("System Voice Portal")]
        SystemVoicePortal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Number Portability Query")]
        NumberPortabilityQuery,

        [System.Xml.Serialization.XmlEnumAttribute("Deutsche Telekom hPBX Proprietary")]
        DeutscheTelekomhPBXProprietary,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum SystemLicenseType21sp1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Lawful Intercept Event Monitoring")]
        LawfulInterceptEventMonitoring,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lawful Intercept Media Monitoring")]
        LawfulInterceptMediaMonitoring,
        
        [System.Xml.Serialization.XmlEnumAttribute("Enterprise Voice Portal")]
        EnterpriseVoicePortal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Service Packs")]
        ServicePacks,
        
        [System.Xml.Serialization.XmlEnumAttribute("SIP TCP")]
        SIPTCP,
        
        [System.Xml.Serialization.XmlEnumAttribute("Realtime Accounting")]
        RealtimeAccounting,
        
        [System.Xml.Serialization.XmlEnumAttribute("Network-Wide Messaging")]
        NetworkWideMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sh Interface")]
        ShInterface,
        
        [System.Xml.Serialization.XmlEnumAttribute("Destination Trunk Group")]
        DestinationTrunkGroup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployment Studio")]
        DeploymentStudio,
        
        [System.Xml.Serialization.XmlEnumAttribute("Session Admission Control")]
        SessionAdmissionControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("Session Data Replication")]
        SessionDataReplication,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Mobile Manager")]
        BroadWorksMobileManager,
        
        [System.Xml.Serialization.XmlEnumAttribute("System Voice Portal")]
        SystemVoicePortal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Number Portability Query")]
        NumberPortabilityQuery,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deutsche Telekom hPBX Proprietary")]
        DeutscheTelekomhPBXProprietary,
        
        [System.Xml.Serialization.XmlEnumAttribute("CLID Delivery Prefix")]
        CLIDDeliveryPrefix,
    }


}
