/*
 * Capability names numbered 0 to 31, with absence at 0, so an unassigned Capability reads as
 * absence. The services namespace has its own Capability enum with different numbers, for example
 * Absence = 1 there, so values must not be cast between the two.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper
{
    public enum Capability
    {
        absence = 0,
        broadworksControl = 1,
        huntgroups = 2,
        phone_control = 3,
        subscription = 4,
        contactCenter = 5,
        contactCenterNumberRequired = 6,
        publishLinestate = 7,
        queueStatistics = 8,
        findAvailableTime = 9,
        createMeeting = 10,
        callAgentQueue = 11,
        storeFavorites = 12,
        customGroups = 13,
        huntgroupCanLogout = 14,
        chat = 15,
        logoutSafety = 16,
        specificReasonCodes = 17,
        idAlertingCCCalls = 18,
        voiceMail = 19,
        mobilePhone = 20,
        doNotDisturb = 21,
        callTransfer = 22,
        callWaiting = 23,
        callForwardingAlways = 24,
        callForwardingBusy = 25,
        callForwardingNoAnswer = 26,
        simultaneousRingPersonal = 27,
        remoteOffice = 28,
        callRecording = 29,
        USSDTransfer = 30,
        defaultPhoneType = 31
    }
}
