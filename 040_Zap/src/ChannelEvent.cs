using System;

namespace Zap
{
    /// <summary>
    /// Represents an atomic event in the history of a channel.
    /// </summary>
    public class ChannelEvent
    {
        private ChannelEventType mEnumType;
        private string mStrTimestamp;
        private DateTime mDtTimestamp;
        private int mIntZapClientID;
        private string mStrZapUsername;
        private Destination mObjDestination;
        private TransferType mEnumTransferType;
        private ChannelTransferResult mEnumTransferResult;
        private string mStrSipResponse;
        private string mStrQueuename;
        private RefuseReason mEnumRefuseReason;
        private RefuseAction mEnumRefuseAction;
        private int mIntNumber;
        private bool mBolIsOwned;
        private bool mBolIsCallback;
        private string mStrIvrMenu;
        private string mStrIvrInput;
        private IvrAction mEnumIvrAction;

        /// <summary>
        /// Creates a new ChannelEvent with specified values.
        /// </summary>
        public ChannelEvent(ChannelEventType enumType, string timestamp, int zapId, string username, Destination destination, TransferType transfertype, ChannelTransferResult transferResult, string sipResponse, string queuename, RefuseReason reason, RefuseAction action, int number, bool isOwned, bool isCallback, string ivrMenu, string ivrInput, IvrAction ivrAction)
        {
            // Fields are stored as passed; which of them carry meaning depends on the event type.
            mEnumType = enumType;
            mStrTimestamp = timestamp;
            // The string is parsed once here, so Timestamp and TimestampString always describe the
            // same instant; a malformed string surfaces here, at construction.
            mDtTimestamp = Parser.ParseDateTime(mStrTimestamp);
            mIntZapClientID = zapId;
            mStrZapUsername = username;
            mObjDestination = destination;
            mStrQueuename = queuename;
            mEnumTransferType = transfertype;
            mEnumTransferResult = transferResult;
            mStrSipResponse = sipResponse;
            mEnumRefuseReason = reason;
            mEnumRefuseAction = action;
            mIntNumber = number;
            mBolIsOwned = isOwned;
            mBolIsCallback = isCallback;
            mStrIvrMenu = ivrMenu;
            mStrIvrInput = ivrInput;
            mEnumIvrAction = ivrAction;
        }

        /// <summary>Channel event type </summary>
        public ChannelEventType Type { get { return mEnumType; } }

        /// <summary>The timestamp as a UTC DateTime</summary>
        public DateTime Timestamp { get { return mDtTimestamp; } }

        /// <summary>The timestamp as a string (format: yyyy-MM-dd HH:mm:ss) of this
        /// event in the channel history.</summary>
        public string TimestampString { get { return mStrTimestamp; } }

        /// <summary>The id of the zap-user this channel is linked with. Only applicable to some ChannelEvents.</summary>
        public int ZapUserID { get { return mIntZapClientID; } }

        /// <summary>The username of the zap-user this channel is linked with. Only applicable to some ChannelEvents.</summary>
        public string Username { get { return mStrZapUsername; } }

        /// <summary>Destination of this channel event. Depending on the ChannelEventType, this
        /// destination might point to the siptrunk and extensions of a zapuser, or the queue that
        /// this channel is queued on, or wherever we are transfered to, or wherever the visitor is currently sitting,
        /// or forwarded to. Do not depend on this destination for anything except location informational purposes!</summary>
        public Destination Destination { get { return mObjDestination; } }

        /// <summary>The name of a queue; only valid (non-empty) for a few ChannelEvents.</summary>
        public string Queuename { get { return mStrQueuename; } }

        /// <summary>TransferType enum describing the type of transfer attempted, when applicable.</summary>
        public TransferType TransferType { get { return mEnumTransferType; } }

        ///  <summary>ChannelTransferResult for transferattempts or queuing attempts, when applicable.</summary>
        public ChannelTransferResult TransferResult { get { return mEnumTransferResult; } }

        /// <summary>Response from sip, when TransferResult is SIP_FAILED.</summary>
		public string SipResponse { get { return mStrSipResponse; } }

        /// <summary>Reason for refusal, when ChannelEventType is QUEUE_REFUSE.</summary>
        public RefuseReason RefuseReason { get { return mEnumRefuseReason; } }

        /// <summary>Action from refusal setting, when ChannelEventType is QUEUE_REFUSE.</summary>
        public RefuseAction RefuseAction { get { return mEnumRefuseAction; } }

        /// <summary>Number pertaining to whatever ChannelEvent in question.
        /// In case said ChannelEvent is of type CALLBACK_RESCHEDULE, this is the new scheduled
        /// retry time (in seconds from now).</summary>
        public int Number { get { return mIntNumber; } }

        /// <summary>Ownership for some ChannelEventTypes; Indicates whether the zap-user in question
        /// was picked by a queue directly, or was in OWNED_TAKEN state when the channel was handled.
        /// Only valid in ChannelEventTypes Offered, SpyTrying/Failed/Succeeded and DialTrying/Failed/Succeeded.</summary>
        public bool IsOwned { get { return mBolIsOwned; } }

        ///  <summary>Specifies whether a DIAL_* event targeted a callback visitor.</summary>
        public bool IsCallback { get { return mBolIsCallback; } }

        /// <summary>Name of the IVR menu an action was taken from; only valid for an IVR channel event.</summary>
        public string IvrMenu { get { return mStrIvrMenu; } }

        /// <summary>Input or pseudo input sent to the menu to trigger the action; only valid for an IVR channel event</summary>
        public string IvrInput { get { return mStrIvrInput; } }

        /// <summary>Counter action of the menu that was triggered and performed; only valid for an IVR channel event</summary>
        public IvrAction IvrAction { get { return mEnumIvrAction; } }

        #region Overrides
        /// <summary>Compares timestamp, type, queuename and zapusername, zapuser id</summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            ChannelEvent c = (ChannelEvent)obj;
            // Only some fields take part in equality; SIP response, refuse data, Number,
            // ownership, callback and IVR fields are ignored. The string fields and Destination
            // must be non-null, or this throws.
            return mStrTimestamp.Equals(c.mStrTimestamp) && mEnumType.Equals(c.mEnumType) &&
                mIntZapClientID.Equals(c.mIntZapClientID) && mStrZapUsername.Equals(c.mStrZapUsername) &&
                mStrQueuename.Equals(c.mStrQueuename) && mObjDestination.Equals(c.mObjDestination) &&
                mEnumTransferResult.Equals(c.mEnumTransferResult);
        }
        /// <summary>Returns hash code based on timestamp and type</summary>
        public override int GetHashCode()
        {
            // The hash comes from timestamp and type, both compared by Equals, so equal
            // objects share a hash.
            return (mStrTimestamp == null ? 0 : mStrTimestamp.GetHashCode()) ^ mEnumType.GetHashCode();
        }
        /// <summary>Returns string representing the event</summary>
        public override string ToString()
        {
            // Each event type prints only the fields that matter for it; types not listed fall
            // through to the generic text.
            switch (mEnumType)
            {
                case ChannelEventType.Queued: return string.Format("Queued({0})", mStrQueuename);
                case ChannelEventType.Dequeued: return string.Format("Dequeued({0})", mStrQueuename);
                case ChannelEventType.TransferTrying: return string.Format("TransTrying({0})", mObjDestination);
                case ChannelEventType.TransferSucceeded: return string.Format("TransferSucceeded({0})", mObjDestination);
                // A non-empty SIP response wins over the transfer result text; an empty one falls
                // back to the ChannelTransferResult description. The same rule holds for every
                // failure and callback case below.
                case ChannelEventType.TransferFailed: return string.Format("TransferFailed ({0})", (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                case ChannelEventType.AnswerTrying: return string.Format("AnswerTrying({0})", mObjDestination);
                case ChannelEventType.AnswerSucceeded: return string.Format("AnswerSucceeded({0})", mObjDestination);
                case ChannelEventType.AnswerFailed: return string.Format("AnswerFailed ({0})", (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                case ChannelEventType.BridgeFailed: return string.Format("BridgeFailed ({0})", (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                case ChannelEventType.BridgeSucceeded: return string.Format("BridgeSucceeded({0})", mObjDestination);
                case ChannelEventType.DialTrying: return string.Format("DialTrying({0})", mObjDestination);
                case ChannelEventType.DialSucceeded: return string.Format("DialSucceeded({0})", mObjDestination);
                case ChannelEventType.DialFailed: return string.Format("DialFailed ({0})", (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                case ChannelEventType.CallbackDial: return string.Format("CB-Dial ({0})", (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                // Number here is the retry delay in seconds; for example 120 prints "CB-Reschedule
                // 120secs(...)".
                case ChannelEventType.CallbackReschedule: return string.Format("CB-Reschedule {0}secs({1})", mIntNumber, (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                case ChannelEventType.CallbackResolved: return string.Format("CB-Resolved ({0})", (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                case ChannelEventType.ChannelCreated: return "Created";
                case ChannelEventType.ChannelEnded: return "Ended";
                // Reads Extension straight from Destination, so this event type needs a non-null
                // Destination.
                case ChannelEventType.CallbackOrdered: return "CB-Ordered " + mObjDestination.Extension;
                case ChannelEventType.QueueRefuse: return string.Format("Refuse-{0} ({1})", Dictionaries.RefuseReasonToString(mEnumRefuseReason), mStrQueuename);
                case ChannelEventType.QueueRefuse_Overflow: return string.Format("OF_Refuse-{0} ({1})", Dictionaries.RefuseReasonToString(mEnumRefuseReason), mStrQueuename);
                case ChannelEventType.CallbackAccepted: return string.Format("CB-Accept ({0})", mStrZapUsername);
                case ChannelEventType.CallbackListenFailed: return string.Format("CB-ListenFailed ({0})", (mStrSipResponse != "" ? mStrSipResponse : Dictionaries.ChannelTransferResultToString(mEnumTransferResult)));
                case ChannelEventType.CallbackListenSucceeded: return string.Format("CB-ListenSuccess ({0})", mStrZapUsername);
                // Offer and accept events print only the zap-user ID, not the username.
                case ChannelEventType.CallbackOffer: return string.Format("CB-Offer (zap:{0})", mIntZapClientID);
                case ChannelEventType.CallbackOfferFailed: return string.Format("CB-OfferFailed (zap:{0})", mIntZapClientID);
                case ChannelEventType.CallOffer: return string.Format("CallOffer (zap:{0})", mIntZapClientID);
                case ChannelEventType.CallAccept: return string.Format("CallAccept (zap:{0})", mIntZapClientID);
                case ChannelEventType.CallOfferFailed: return string.Format("CallOfferFailed (zap:{0})", mIntZapClientID);
                case ChannelEventType.CallbackAnnouncing: return string.Format("CallbackAnnouncing({0})", mStrQueuename);
                case ChannelEventType.ForwardSuccess: return string.Format("ForwardSuccess({0})", mObjDestination);
                case ChannelEventType.ForwardFailed: return string.Format("ForwardFailed({0})", mObjDestination);
                case ChannelEventType.DialFromTrying: return string.Format("DialFromTrying({0})", mObjDestination);
                case ChannelEventType.SpyTrying: return string.Format("SpyTrying({0})", mObjDestination);
                case ChannelEventType.SpySucceeded: return string.Format("SpySucceeded({0})", mObjDestination);
                case ChannelEventType.SpyFailed: return string.Format("SpyFailed({0})", mObjDestination);
                case ChannelEventType.MovedQueue: return string.Format("MovedQueue({0})", mStrQueuename);
                case ChannelEventType.Ivr: return string.Format("IVR {0}: {1} -> {2}", mStrIvrMenu, mStrIvrInput, Dictionaries.IvrActionToString(mEnumIvrAction));
                default: return "Unknown ChannelEvent";
            }
        }
        #endregion
    }
}
