/*
 * Kinds of event recorded in a call channel's history, numbered from Unknown = 0.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public enum ChannelHistoryEventType
    {
        Unknown = 0,
        Answer = 1,
        Bridge = 2,
        CallAccepted = 3,
        CallbackAccepted = 4,
        CallbackAnnouncing = 5,
        CallbackDial = 6,
        CallbackListen = 7,
        CallbackOffer = 8,
        CallbackOfferFailed = 9,
        CallbackOrdered = 10,
        CallbackReschedule = 11,
        CallbackResolved = 12,
        CallOffer = 13,
        CallOfferFailed = 14,
        Created = 15,
        Dequeued = 16,
        Dial = 17,
        Ended = 18,
        ForwardFailed = 19,
        ForwardSuccess = 20,
        Ivr = 21,
        MovedQueue = 22,
        Queued = 23,
        QueueRefuse = 24,
        QueueRefuseOOverflow = 25,
        Spy = 26,
        Transfer = 27,
        Park = 28,
        /// <summary>
        /// OutgoingTransfer and QueueMissed have no explicit value, so they take 29 and 30 after
        /// Park; adding a member before them shifts both numbers.
        /// </summary>
        OutgoingTransfer,
        QueueMissed
    }
}
