/*
 * Turns repeated snapshots of an operator's office phone calls into device call events. Each
 * DoCallAction run compares the phone's current Calls with the previous snapshot kept in
 * _callsMap. From each call's old and new CallState it builds at most one message through
 * ToDeviceMessage, and raises MessageReceived only when VerifyCallAction finds that message new
 * for the call in _actionMap. ForgetCallAction clears a Holding or Resume message so the next
 * transition of that kind is raised again. ToDeviceMessage reads the operator stored by the latest
 * DoCallAction, so DoCallAction must run first.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.CallAction.device.events;
using Call = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Call;
using Brivevan.Cs.Mod.CallAction.device;
using System.Collections.Concurrent;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.CallAction
{
    public class CallAction : IDeviceMessageManager

    {
        public event DeviceMessageEventHandler MessageReceived;
        private OperatorUser OperatorUser { get; set; }
        /// <summary>
        /// Last seen Call object per CallId. Its CallState is the previous state compared against
        /// on the next poll, and the entry is dropped once the phone no longer lists the call.
        /// </summary>
        private ConcurrentDictionary<string, Call> _callsMap;
        /// <summary>
        /// Per CallId, the set of messages already raised for that call. The byte values are only
        /// placeholders, so the inner dictionary acts as a concurrent set keyed by the message
        /// type's own equality.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<DeviceEventMessage, byte>> _actionMap;

        public CallAction()
        {
            _callsMap = new ConcurrentDictionary<string, Call>();
            _actionMap = new ConcurrentDictionary<string, ConcurrentDictionary<DeviceEventMessage, byte>>();
        }

        /// <summary>
        /// Meant to run on every poll with the latest operator snapshot: it first ends calls that
        /// disappeared, then classifies each call the phone still lists.
        /// </summary>
        public void DoCallAction(OperatorUser operatorUser)
        {
            OfficePhone clone = operatorUser?.OfficePhone;
            // Stored even when the method returns early just below, so a later ToDeviceMessage
            // uses this operator.
            OperatorUser = operatorUser;
            // A missing or forwarded phone leaves both maps untouched, so no events are raised and
            // the previous snapshot is kept for the next poll.
            if (clone == null || clone.IsForwarded)
            {
                return;
            }
            // ConcurrentDictionary.Values returns a snapshot, so removing entries inside this loop
            // does not disturb the enumeration.
            foreach (Call currentCall in _callsMap.Values)
            {
                DeviceEventMessage message = null;
                if (!clone.Calls.Exists(x => x.CallId == currentCall.CallId))
                {
                    // Only a call last seen talking or held gets an Ending message; a call that
                    // disappears while ringing or idle is dropped without an event.
                    if (currentCall.CallState == CallState.CALLSTATE_Talking || currentCall.CallState == CallState.CALLSTATE_Held)
                    {
                        message = ToDeviceMessage(DeviceEventMessage.EventID.Ending, currentCall);
                    }
                    _callsMap.TryRemove(currentCall.CallId, out _);
                    // The action set is removed before VerifyCallAction runs, so the Ending
                    // message goes into a fresh set and is accepted unless another thread stored
                    // one for the same id first.
                    _actionMap.TryRemove(currentCall.CallId, out _);
                }
                if (VerifyCallAction(message))
                {
                    DeviceMessageEventArgs args = new DeviceMessageEventArgs(message);
                    MessageReceived?.Invoke(this, args);
                }
            }

            foreach (Call call in clone.Calls)
            {
                // A call not seen before counts as Idle. For example, a first sighting in Talking
                // falls to the default branch and raises Activation or Outgoing.
                CallState state = CallState.CALLSTATE_Idle;
                if (_callsMap.TryGetValue(call.CallId, out Call e))
                {
                    state = e.CallState;
                }
                DeviceEventMessage message = null;
                switch (call.CallState)
                {
                    case CallState.CALLSTATE_Talking:
                        switch (state)
                        {
                            case CallState.CALLSTATE_Held:
                                message = ToDeviceMessage(DeviceEventMessage.EventID.Resume, call);
                                // Dropping an earlier Resume from the call's action set lets
                                // VerifyCallAction accept this one, so every held-to-talking
                                // transition is raised, not just the first.
                                ForgetCallAction(message);
                                break;
                            case CallState.CALLSTATE_Talking:
                                // This is built on every poll while talking, matching the call's
                                // direction. VerifyCallAction drops it once an equal message was
                                // already raised for the call.
                                message = ToDeviceMessage(call.IsIncoming ? DeviceEventMessage.EventID.Activation : DeviceEventMessage.EventID.Outgoing, call);
                                break;
                            default:
                                if (call.IsIncoming)
                                {
                                    message = ToDeviceMessage(DeviceEventMessage.EventID.Activation, call);
                                }
                                else
                                {
                                    message = ToDeviceMessage(DeviceEventMessage.EventID.Outgoing, call);
                                }
                                break;
                        }
                        break;
                    case CallState.CALLSTATE_Ringing:
                        // Raised only on entering Ringing and only for incoming calls; an outgoing
                        // ringing call produces no message.
                        if (state != CallState.CALLSTATE_Ringing)
                        {
                            if (call.IsIncoming)
                            {
                                message = ToDeviceMessage(DeviceEventMessage.EventID.Incoming, call);
                            }
                        }
                        break;
                    case CallState.CALLSTATE_Held:
                        if (state != CallState.CALLSTATE_Held)
                        {
                            message = ToDeviceMessage(DeviceEventMessage.EventID.Holding, call);
                            // As with Resume, forgetting first lets each new hold be raised even
                            // if the call was held before.
                            ForgetCallAction(message);
                        }
                        break;
                }
                // Updated before verification, so the next poll compares against this state
                // whether or not a message is raised. States with no case here, such as Idle, are
                // stored too.
                _callsMap.AddOrUpdate(call.CallId, call, (key, value) => call);

                if (VerifyCallAction(message))
                {
                    DeviceMessageEventArgs args = new DeviceMessageEventArgs(message);
                    MessageReceived?.Invoke(this, args);
                }
            }
        }

        /// <summary>
        /// Builds the event type matching eventId from the call's fields. It returns null for a
        /// null call or an EventID with no case, and VerifyCallAction then rejects that null.
        /// </summary>
        public DeviceEventMessage ToDeviceMessage(DeviceEventMessage.EventID eventId,Call call)
        {
            if (call != null)
            {
                string callId = call.CallId;
                string userId = OperatorUser.UserID;
                string number = OperatorUser.PhoneNumber;
                bool isIncoming = call.IsIncoming;
                // The two number fields swap by direction. For an incoming call from extension 200
                // to an operator at 100, remoteNumber is 200 and caller is 100; for an outgoing
                // call they are 100 and 200.
                string remoteNumber = isIncoming ? call.RemoteExtension : OperatorUser.PhoneNumber;
                string caller = isIncoming ? OperatorUser.PhoneNumber : call.RemoteExtension;
                string to = call.OriginalTo;
                switch (eventId)
                {
                    case DeviceEventMessage.EventID.Incoming:
                        return new IncommingDeviceEvent(callId, userId, number, isIncoming, remoteNumber, caller, to);
                    case DeviceEventMessage.EventID.Activation:
                        return new ActivationDeviceEvent(callId, userId, number, isIncoming, remoteNumber, caller, to);
                    case DeviceEventMessage.EventID.Outgoing:
                        return new OutgoingDeviceEvent(callId, userId, number, isIncoming, remoteNumber, caller, to);
                    case DeviceEventMessage.EventID.Resume:
                        return new ResumeDeviceEvent(callId, userId, number, isIncoming, remoteNumber, caller, to);
                    case DeviceEventMessage.EventID.Holding:
                        return new HoldingDeviceEvent(callId, userId, number, isIncoming, remoteNumber, caller, to);
                    case DeviceEventMessage.EventID.Ending:
                        return new EndingDeviceEvent(callId, userId, number, isIncoming, remoteNumber, caller, to);
                    default:
                        break;
                }
            }       
            return null;
        }

        /// <summary>
        /// Returns true only when the message was not already in the call's action set, and adds it
        /// as a side effect; a null message returns false.
        /// </summary>
        private bool VerifyCallAction(DeviceEventMessage deviceEventMessage)
        {
            if (deviceEventMessage == null)
            {
                return false;
            }
            if (_actionMap.TryGetValue(deviceEventMessage.CallID, out ConcurrentDictionary<DeviceEventMessage, byte> value) && value != null)
            {
                return value.TryAdd(deviceEventMessage, 0);
            }
            value = new ConcurrentDictionary<DeviceEventMessage, byte>();
            value.AddOrUpdate(deviceEventMessage, 0, (k, v) => 0);
            // Returns false when another thread stored a set for this call first; the message is
            // then neither recorded nor raised.
            return _actionMap.TryAdd(deviceEventMessage.CallID, value);
        }

        /// <summary>
        /// Removes an equal message from the call's action set so it can be raised again. It does
        /// nothing for null or for a call with no set.
        /// </summary>
        private void ForgetCallAction(DeviceEventMessage deviceEventMessage)
        {
            if (deviceEventMessage != null && _actionMap.TryGetValue(deviceEventMessage.CallID, out ConcurrentDictionary<DeviceEventMessage, byte> value) && value != null)
            {
                value.TryRemove(deviceEventMessage, out _);
            }
        }

    }
}
