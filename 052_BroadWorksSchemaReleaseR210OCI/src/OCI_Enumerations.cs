using System;
namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum UserService {
        
        [System.Xml.Serialization.XmlEnumAttribute("3G/4G Continuity")]
        Item3G4GContinuity,
        
        [System.Xml.Serialization.XmlEnumAttribute("Advice Of Charge")]
        AdviceOfCharge,
        
        [System.Xml.Serialization.XmlEnumAttribute("Alternate Numbers")]
        AlternateNumbers,
        
        [System.Xml.Serialization.XmlEnumAttribute("Anonymous Call Rejection")]
        AnonymousCallRejection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Attendant Console")]
        AttendantConsole,
        
        Authentication,
        
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Callback")]
        AutomaticCallback,
        
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Hold/Retrieve")]
        AutomaticHoldRetrieve,
        
        [System.Xml.Serialization.XmlEnumAttribute("Barge-in Exempt")]
        BargeinExempt,
        
        [System.Xml.Serialization.XmlEnumAttribute("Basic Call Logs")]
        BasicCallLogs,

        [System.Xml.Serialization.XmlEnumAttribute("Bria For BroadWorks")]
        BriaForBroadWorks,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadTouch Business Communicator Desktop")]
        BroadTouchBusinessCommunicatorDesktop,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadTouch Business Communicator Desktop - Audio")]
        BroadTouchBusinessCommunicatorDesktopAudio,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadTouch Business Communicator Mobile")]
        BroadTouchBusinessCommunicatorMobile,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadTouch Business Communicator Mobile - Audio")]
        BroadTouchBusinessCommunicatorMobileAudio,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadTouch Business Communicator Tablet")]
        BroadTouchBusinessCommunicatorTablet,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadTouch Business Communicator Tablet - Audio")]
        BroadTouchBusinessCommunicatorTabletAudio,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadTouch Business Communicator Tablet - Video")]
        BroadTouchBusinessCommunicatorTabletVideo,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Agent")]
        BroadWorksAgent,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Anywhere")]
        BroadWorksAnywhere,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Connector for Lotus Sametime")]
        BroadWorksConnectorforLotusSametime,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Mobility")]
        BroadWorksMobility,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Receptionist - Office")]
        BroadWorksReceptionistOffice,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Receptionist - Small Business")]
        BroadWorksReceptionistSmallBusiness,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Supervisor")]
        BroadWorksSupervisor,
        
        [System.Xml.Serialization.XmlEnumAttribute("Busy Lamp Field")]
        BusyLampField,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Center - Basic")]
        CallCenterBasic,

        [System.Xml.Serialization.XmlEnumAttribute("Call Center Monitoring")]
        CallCenterMonitoring,

        [System.Xml.Serialization.XmlEnumAttribute("Call Center - Standard")]
        CallCenterStandard,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Center - Premium")]
        CallCenterPremium,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forwarding Always")]
        CallForwardingAlways,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forwarding Busy")]
        CallForwardingBusy,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forwarding No Answer")]
        CallForwardingNoAnswer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forwarding Not Reachable")]
        CallForwardingNotReachable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Forwarding Selective")]
        CallForwardingSelective,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Me Now")]
        CallMeNow,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Notify")]
        CallNotify,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Recording")]
        CallRecording,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Return")]
        CallReturn,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Transfer")]
        CallTransfer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Call Waiting")]
        CallWaiting,
        
        [System.Xml.Serialization.XmlEnumAttribute("Calling Line ID Blocking Override")]
        CallingLineIDBlockingOverride,
        
        [System.Xml.Serialization.XmlEnumAttribute("Calling Line ID Delivery Blocking")]
        CallingLineIDDeliveryBlocking,
        
        [System.Xml.Serialization.XmlEnumAttribute("Calling Name Delivery")]
        CallingNameDelivery,
        
        [System.Xml.Serialization.XmlEnumAttribute("Calling Name Retrieval")]
        CallingNameRetrieval,
        
        [System.Xml.Serialization.XmlEnumAttribute("Calling Number Delivery")]
        CallingNumberDelivery,
        
        [System.Xml.Serialization.XmlEnumAttribute("Calling Party Category")]
        CallingPartyCategory,
        
        [System.Xml.Serialization.XmlEnumAttribute("Charge Number")]
        ChargeNumber,
        
        Classmark,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client Call Control")]
        ClientCallControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client Call Control II")]
        ClientCallControlII,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 1")]
        ClientLicense1,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 2")]
        ClientLicense2,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 3")]
        ClientLicense3,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 4")]
        ClientLicense4,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 5")]
        ClientLicense5,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 6")]
        ClientLicense6,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 7")]
        ClientLicense7,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 8")]
        ClientLicense8,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 9")]
        ClientLicense9,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 10")]
        ClientLicense10,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 11")]
        ClientLicense11,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 12")]
        ClientLicense12,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 13")]
        ClientLicense13,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 14")]
        ClientLicense14,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 15")]
        ClientLicense15,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 16")]
        ClientLicense16,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 17")]
        ClientLicense17,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 18")]
        ClientLicense18,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 19")]
        ClientLicense19,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 20")]
        ClientLicense20,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 21")]
        ClientLicense21,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 22")]
        ClientLicense22,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 23")]
        ClientLicense23,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 24")]
        ClientLicense24,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 25")]
        ClientLicense25,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 26")]
        ClientLicense26,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 27")]
        ClientLicense27,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 28")]
        ClientLicense28,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 29")]
        ClientLicense29,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 30")]
        ClientLicense30,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 31")]
        ClientLicense31,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 32")]
        ClientLicense32,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 33")]
        ClientLicense33,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 34")]
        ClientLicense34,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 35")]
        ClientLicense35,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 36")]
        ClientLicense36,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 37")]
        ClientLicense37,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 38")]
        ClientLicense38,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 39")]
        ClientLicense39,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 40")]
        ClientLicense40,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 41")]
        ClientLicense41,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 42")]
        ClientLicense42,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 43")]
        ClientLicense43,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 44")]
        ClientLicense44,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 45")]
        ClientLicense45,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 46")]
        ClientLicense46,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 47")]
        ClientLicense47,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 48")]
        ClientLicense48,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 49")]
        ClientLicense49,
        
        [System.Xml.Serialization.XmlEnumAttribute("Client License 50")]
        ClientLicense50,
        
        [System.Xml.Serialization.XmlEnumAttribute("CommPilot Call Manager")]
        CommPilotCallManager,
        
        [System.Xml.Serialization.XmlEnumAttribute("CommPilot Express")]
        CommPilotExpress,
        
        [System.Xml.Serialization.XmlEnumAttribute("CommPilot Express SR")]
        CommPilotExpressSR,
        
        [System.Xml.Serialization.XmlEnumAttribute("CommPilot Lite")]
        CommPilotLite,
        
        [System.Xml.Serialization.XmlEnumAttribute("CommPilot Receptionist")]
        CommPilotReceptionist,
        
        [System.Xml.Serialization.XmlEnumAttribute("CommPilot Residential")]
        CommPilotResidential,
        
        [System.Xml.Serialization.XmlEnumAttribute("CommPilot Small Business")]
        CommPilotSmallBusiness,
        
        [System.Xml.Serialization.XmlEnumAttribute("Communication Barring User-Control")]
        CommunicationBarringUserControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("Connected Line Identification Presentation")]
        ConnectedLineIdentificationPresentation,
        
        [System.Xml.Serialization.XmlEnumAttribute("Connected Line Identification Restriction")]
        ConnectedLineIdentificationRestriction,
        
        [System.Xml.Serialization.XmlEnumAttribute("Customer Originated Trace")]
        CustomerOriginatedTrace,
        
        [System.Xml.Serialization.XmlEnumAttribute("Custom Ringback User")]
        CustomRingbackUser,
        
        [System.Xml.Serialization.XmlEnumAttribute("Custom Ringback User - Call Waiting")]
        CustomRingbackUserCallWaiting,
        
        [System.Xml.Serialization.XmlEnumAttribute("Custom Ringback User - Video")]
        CustomRingbackUserVideo,
        
        [System.Xml.Serialization.XmlEnumAttribute("Directed Call Pickup")]
        DirectedCallPickup,
        
        [System.Xml.Serialization.XmlEnumAttribute("Directed Call Pickup with Barge-in")]
        DirectedCallPickupwithBargein,
        
        [System.Xml.Serialization.XmlEnumAttribute("Directory Number Hunting")]
        DirectoryNumberHunting,
        
        [System.Xml.Serialization.XmlEnumAttribute("Diversion Inhibitor")]
        DiversionInhibitor,
        
        [System.Xml.Serialization.XmlEnumAttribute("Do Not Disturb")]
        DoNotDisturb,

        [System.Xml.Serialization.XmlEnumAttribute("Dual-Mode VCC")]
        DualModeVCC,

        [System.Xml.Serialization.XmlEnumAttribute("Enhanced Call Logs")]
        EnhancedCallLogs,
        
        [System.Xml.Serialization.XmlEnumAttribute("External Calling Line ID Delivery")]
        ExternalCallingLineIDDelivery,
        
        [System.Xml.Serialization.XmlEnumAttribute("External Custom Ringback")]
        ExternalCustomRingback,
        
        [System.Xml.Serialization.XmlEnumAttribute("Fax Messaging")]
        FaxMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Find-me/Follow-me")]
        FindmeFollowme,
        
        [System.Xml.Serialization.XmlEnumAttribute("Flash Call Hold")]
        FlashCallHold,
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Night Forwarding")]
        GroupNightForwarding,
        
        [System.Xml.Serialization.XmlEnumAttribute("Hoteling Guest")]
        HotelingGuest,
        
        [System.Xml.Serialization.XmlEnumAttribute("Hoteling Host")]
        HotelingHost,
        
        [System.Xml.Serialization.XmlEnumAttribute("Integrated IMP")]
        IntegratedIMP,
        
        [System.Xml.Serialization.XmlEnumAttribute("In-Call Service Activation")]
        InCallServiceActivation,
        
        [System.Xml.Serialization.XmlEnumAttribute("IN Integration")]
        INIntegration,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intelligent Network Service Control")]
        IntelligentNetworkServiceControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intercept User")]
        InterceptUser,
        
        [System.Xml.Serialization.XmlEnumAttribute("Internal Calling Line ID Delivery")]
        InternalCallingLineIDDelivery,
        
        [System.Xml.Serialization.XmlEnumAttribute("Last Number Redial")]
        LastNumberRedial,
        
        [System.Xml.Serialization.XmlEnumAttribute("Legacy Automatic Callback")]
        LegacyAutomaticCallback,
        
        [System.Xml.Serialization.XmlEnumAttribute("Location-Based Calling Restrictions")]
        LocationBasedCallingRestrictions,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lync CTI")]
        LyncCTI,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lync Softphone")]
        LyncSoftphone,
        
        [System.Xml.Serialization.XmlEnumAttribute("Malicious Call Trace")]
        MaliciousCallTrace,
        
        [System.Xml.Serialization.XmlEnumAttribute("Mobile Extension to Extension Dialing")]
        MobileExtensiontoExtensionDialing,
        
        Mobility,
        
        [System.Xml.Serialization.XmlEnumAttribute("Multiple Call Arrangement")]
        MultipleCallArrangement,
        
        [System.Xml.Serialization.XmlEnumAttribute("Music On Hold User")]
        MusicOnHoldUser,

        [System.Xml.Serialization.XmlEnumAttribute("Video On Hold User")]
        VideoOnHoldUser,

        [System.Xml.Serialization.XmlEnumAttribute("MWI Delivery to Mobile Endpoint")]
        MWIDeliverytoMobileEndpoint,
        
        [System.Xml.Serialization.XmlEnumAttribute("N-Way Call")]
        NWayCall,
        
        [System.Xml.Serialization.XmlEnumAttribute("OMA Presence")]
        OMAPresence,
        
        [System.Xml.Serialization.XmlEnumAttribute("Outlook Integration")]
        OutlookIntegration,

        [System.Xml.Serialization.XmlEnumAttribute("Office Communicator Tab")]
        OfficeCommunicatorTab,

        [System.Xml.Serialization.XmlEnumAttribute("Physical Location")]
        PhysicalLocation,
        
        [System.Xml.Serialization.XmlEnumAttribute("Polycom Phone Services")]
        PolycomPhoneServices,
        
        [System.Xml.Serialization.XmlEnumAttribute("Pre-alerting Announcement")]
        PrealertingAnnouncement,
        
        [System.Xml.Serialization.XmlEnumAttribute("Preferred Carrier User")]
        PreferredCarrierUser,
        
        Prepaid,
        
        [System.Xml.Serialization.XmlEnumAttribute("Priority Alert")]
        PriorityAlert,
        
        Privacy,
        
        [System.Xml.Serialization.XmlEnumAttribute("Push to Talk")]
        PushtoTalk,
        
        [System.Xml.Serialization.XmlEnumAttribute("Remote Office")]
        RemoteOffice,
        
        [System.Xml.Serialization.XmlEnumAttribute("SMDI Message Desk")]
        SMDIMessageDesk,
        
        [System.Xml.Serialization.XmlEnumAttribute("Selective Call Acceptance")]
        SelectiveCallAcceptance,
        
        [System.Xml.Serialization.XmlEnumAttribute("Selective Call Rejection")]
        SelectiveCallRejection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sequential Ring")]
        SequentialRing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Service Scripts User")]
        ServiceScriptsUser,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance")]
        SharedCallAppearance,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance 5")]
        SharedCallAppearance5,

        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance 10")]
        SharedCallAppearance10,

        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance 15")]
        SharedCallAppearance15,

        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance 20")]
        SharedCallAppearance20,

        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance 25")]
        SharedCallAppearance25,

        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance 30")]
        SharedCallAppearance30,

        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance 35")]
        SharedCallAppearance35,
        
        [System.Xml.Serialization.XmlEnumAttribute("Simultaneous Ring Family")]
        SimultaneousRingFamily,
        
        [System.Xml.Serialization.XmlEnumAttribute("Simultaneous Ring Personal")]
        SimultaneousRingPersonal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Short Message Service")]
        ShortMessageService,
        
        [System.Xml.Serialization.XmlEnumAttribute("Speed Dial 100")]
        SpeedDial100,
        
        [System.Xml.Serialization.XmlEnumAttribute("Speed Dial 8")]
        SpeedDial8,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third-Party IMP")]
        ThirdPartyIMP,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third-Party MWI Control")]
        ThirdPartyMWIControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("Third-Party Voice Mail Support")]
        ThirdPartyVoiceMailSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Three-Way Call")]
        ThreeWayCall,
        
        [System.Xml.Serialization.XmlEnumAttribute("Two-Stage Dialing")]
        TwoStageDialing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Video Add-On")]
        VideoAddOn,
        
        [System.Xml.Serialization.XmlEnumAttribute("Virtual On-Net Enterprise Extensions")]
        VirtualOnNetEnterpriseExtensions,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Messaging User")]
        VoiceMessagingUser,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Messaging User - Video")]
        VoiceMessagingUserVideo,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Portal Calling")]
        VoicePortalCalling,
        
        [System.Xml.Serialization.XmlEnumAttribute("Zone Calling Restrictions")]
        ZoneCallingRestrictions,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum UserType {
        
        Normal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Auto Attendant")]
        AutoAttendant,
        
        [System.Xml.Serialization.XmlEnumAttribute("BroadWorks Anywhere")]
        BroadWorksAnywhere,
        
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
        
        [System.Xml.Serialization.XmlEnumAttribute("Meet-Me Conferencing")]
        MeetMeConferencing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Music On Hold")]
        MusicOnHold,
        
        [System.Xml.Serialization.XmlEnumAttribute("Route Point")]
        RoutePoint,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voice Messaging")]
        VoiceMessaging,
        
        VoiceXML,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingBrandingSelection {
        
        Default,
        
        Branded,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingDisableMessageDepositSelection {
        
        Disconnect,
        
        Forward,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingGroupMailServerChoices {
        
        [System.Xml.Serialization.XmlEnumAttribute("System Mail Server")]
        SystemMailServer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Mail Server")]
        GroupMailServer,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingMailServerProtocol {
        
        POP3,
        
        IMAP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingMessageProcessing {
        
        [System.Xml.Serialization.XmlEnumAttribute("Unified Voice and Email Messaging")]
        UnifiedVoiceandEmailMessaging,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deliver To Email Address Only")]
        DeliverToEmailAddressOnly,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingNoAnswerGreetingSelection {
        
        Default,
        
        Personal,
        
        Alternate01,
        
        Alternate02,
        
        Alternate03,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingRecordingAudioFileFormat {
        
        WAV,
        
        MP3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoiceMessagingUserMailServerSelection {
        
        [System.Xml.Serialization.XmlEnumAttribute("Group Mail Server")]
        GroupMailServer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Personal Mail Server")]
        PersonalMailServer,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum VoicePortalExternalRoutingScope {
        
        System,
        
        Group,
    }
}
