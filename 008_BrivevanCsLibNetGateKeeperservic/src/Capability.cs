namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// Features the gateway reports. The numbering differs from GateKeeper.Capability, so a value
    /// must not be cast from one enum to the other.
    /// </summary>
    public enum Capability
    {
        Unknown = 0,
        Absence = 1,

        Activity = 2,

        /// <summary>
        /// DND for agents
        /// </summary>
        DoNotDisturb = 3,

        /// <summary>
        /// Works with huntgroups on other switches
        /// </summary>
        Huntgroups = 4,

        /// <summary>
        /// Supports Make call, park, pickup etc.
        /// </summary>
        PhoneControl = 5,

        /// <summary>
        /// Supports non-agents that can see queue statuses
        /// </summary>
        Subscription = 6,

        /// <summary>
        /// Switch supports Contact center
        /// </summary>
        ContactCenter = 7,

        BroadworksControl = 8,

        /// <summary>
        /// Supports specifying a queue to get statistics from
        /// </summary>
        QueueStatistics = 9,

        /// <summary>
        /// Will watch queue and see when queue calls will time out
        /// </summary>
        FindAvailableTime = 10,

        /// <summary>
        /// Enables queue calls to be answered via the Zyte client
        /// </summary>
        CallAgentQueue = 11,

        /// <summary>
        /// Favorites stored at server instead of client
        /// </summary>
        StoreFavorites = 12,

        CustomGroups = 13,

        LogoutSafety = 14,

        SpecificReasonCodes = 15,

        /// <summary>
        /// Incoming CC calls
        /// </summary>
        IdAlertingCcCalls = 16,
        SubscribeQueuesInFollowMe = 17,
        ServersideToggle = 18,
        CreateMeeting = 19,

        /// <summary>
        /// These names also appear in GateKeeper.Capability with other numbers. For example,
        /// CallRecording is 27 here and 29 there.
        /// </summary>
        CallForwardingAlways = 20,
        CallForwardingBusy = 21,
        CallForwardingNoAnswer = 22,
        RemoteOffice = 23,
        SimultaneousRingPersonal = 24,
        VisualVoiceMail = 25,
        CallTransfer = 26,
        CallRecording = 27,
        rulemode = 28,
        // the call recorders of the switch views (054) ask for it
        ApresaRecord = 29
    }
}
