/*
 * Results a transfer can have in channel history, numbered 0 to 21. Cancelled and TargetBusy are
 * aliases of Cancel (9) and Busy (3), so parsing either name gives the same value and ToString may
 * print either name.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public enum ChannelHistoryTransferResult
    {
        Unknown = 0,
        NoSuchChannel = 1,
        Success = 2,
        Busy = 3,
        NoAnswer = 4,
        None = 5,
        Other = 6,
        Nonexistent = 7,
        Unavailable = 8,
        Cancel = 9,
        InvalidArgs = 10,
        Congestion = 11,
        Succes2 = 12,
        Failure = 13,
        Loop = 14,
        Incompatiable = 15,
        Trying = 16,
        Timeout = 17,
        Abort = 18,
        MissedCall = 19,
        RouteFailed = 20,
        TargetFailedToRespond = 21,
        Cancelled = Cancel,
        TargetBusy = Busy
    }
}
