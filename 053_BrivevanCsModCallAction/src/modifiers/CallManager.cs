/*
 * Tracks each call by its CCM call id and turns raw device events into enriched action data for
 * the actions that follow. ManageCall finds or creates a CallStateInfo in the shared map, tags the
 * data with call type and number origin, and rewrites the other party's number. It then drops
 * blacklisted or duplicate events, adds a caller lookup and call times, and returns true only when
 * the event should be acted on. InitializeCallManager loads the four helper managers from
 * configuration and clears tracked calls, so it must run first. An entry leaves the map when its
 * ENDING event is handled or blacklisted.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.device.events;

namespace Brivevan.Cs.Mod.CallAction.modifiers {
    internal class CallManager {
        #region Fields and properties

        /// <summary>
        /// Never assigned, so it keeps default(DateTime); comparing a start time against it tells
        /// whether that start time is still at the default value.
        /// </summary>
        private DateTime datetimeNotSet;
        /// <summary>
        /// Keyed by CCM call id; an entry lives from the first INCOMING, OUTGOING or ACTIVATION
        /// event of a call until its ENDING event is processed or blacklisted.
        /// </summary>
        private Dictionary<string, CallStateInfo> callStateInfoMap = new Dictionary<string, CallStateInfo>();

        private BlacklistManager blackListManager = new BlacklistManager();
        private CallerLookupManager callerLookupManager = new CallerLookupManager();
        private NumberTransformationManager numberTransformationManager = new NumberTransformationManager();
        private NumberOriginManager numberOriginManager = new NumberOriginManager();

        #endregion

        #region Constructor

        public CallManager() {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Clearing the map drops state for every call in progress, so a later ENDING for such a
        /// call returns false, and an event other than INCOMING, OUTGOING or ACTIVATION throws.
        /// </summary>
        public void InitializeCallManager(NumberTranslationTreeNode numberTransformationConfiguration, BlackListTreeNode blackListConfiguration, NumberOriginTreeNode numberOriginConfiguration, CallerLookupTreeNode callerLookupConfiguration) {
            callStateInfoMap.Clear();

            numberTransformationManager.BuildRegexMap(numberTransformationConfiguration, true);
            blackListManager.InitializeBlacklist(blackListConfiguration);
            numberOriginManager.BuildRegexAndList(numberOriginConfiguration);
            callerLookupManager.Initialize(callerLookupConfiguration);
        }

        /// <summary>
        /// Returns false for an ENDING of an unknown call, a blacklisted call or a duplicate event,
        /// and true when the data is ready for actions. It throws for an unknown call on other
        /// events and for event types the switch does not handle. ownPhoneNumber is used only to
        /// guess the direction of a call first seen through ACTIVATION.
        /// </summary>
        public bool ManageCall(ActionData actionData, string ownPhoneNumber) {
            CallStateInfo.CallTypeInfo calltype;
            string callID = actionData.ParameterIDToValueMap[ActionData.ParameterID.CCMCallID];

            #region Determine call state and call type

            // The first event seen for a call fixes its call type, and later events reuse the
            // stored type.
            if (!callStateInfoMap.ContainsKey(callID)) {
                // When ACTIVATION arrives first, the direction is guessed from which number equals
                // ownPhoneNumber: an equal From means outgoing, an equal To means incoming.
                if (actionData.EventID == DeviceEventMessage.EventID.ACTIVATION) {
                    if (actionData.ParameterIDToValueMap[ActionData.ParameterID.CallFromNumber].Equals(ownPhoneNumber)) {
                        calltype = CallStateInfo.CallTypeInfo.OutgoingCall;
                    }
                    else if (actionData.ParameterIDToValueMap[ActionData.ParameterID.CallToNumber].Equals(ownPhoneNumber)) {
                        calltype = CallStateInfo.CallTypeInfo.IncommingCall;
                    }
                    else {
                        calltype = CallStateInfo.CallTypeInfo.IncommingCall; // this causes some issues with display in menu, because we dont now call type.
                    }
                    callStateInfoMap[callID] = new CallStateInfo(calltype);
                    // The start time is recorded here at once, while INCOMING and OUTGOING get
                    // their start in the switch below.
                    callStateInfoMap[callID].CallStarted();
                }
                else if (actionData.EventID == DeviceEventMessage.EventID.INCOMING) {
                    callStateInfoMap[callID] = new CallStateInfo(CallStateInfo.CallTypeInfo.IncommingCall);
                    actionData[ActionData.ParameterID.CallType] = CallStateInfo.CallTypeInfo.IncommingCall.ToString();
                }
                else if (actionData.EventID == DeviceEventMessage.EventID.OUTGOING) {
                    callStateInfoMap[callID] = new CallStateInfo(CallStateInfo.CallTypeInfo.OutgoingCall);
                    actionData[ActionData.ParameterID.CallType] = CallStateInfo.CallTypeInfo.OutgoingCall.ToString();
                }
                else if (actionData.EventID == DeviceEventMessage.EventID.ENDING) {
                    // An ENDING for a call that was never tracked is ignored rather than treated
                    // as an error.
                    return false;
                } else
                    throw new Exception("Cannot perform event actions because call is unknown callid: " + callID);
            }
            // Overwrites CallType with the stored type, so every event of the call carries the
            // same value.
            actionData[ActionData.ParameterID.CallType] = callStateInfoMap[callID].CallType.ToString();

            // Origin is judged on the other party's number, the caller for incoming calls and the
            // callee otherwise, and before number transformation runs, so origin rules see the raw
            // number.
            if (callStateInfoMap[callID].CallType == CallStateInfo.CallTypeInfo.IncommingCall)
                actionData[ActionData.ParameterID.PhoneNumberOrigin] = numberOriginManager.GetPhoneNumberOrigin(actionData[ActionData.ParameterID.CallFromNumber]).ToString();
            else
                actionData[ActionData.ParameterID.PhoneNumberOrigin] = numberOriginManager.GetPhoneNumberOrigin(actionData[ActionData.ParameterID.CallToNumber]).ToString();
            Logger.WriteToLog(string.Format("Processing '{0}' event (callid={1}): CallType={2}, Origin={3}, From={4}, To={5}.", actionData.EventID.ToString(), actionData[ActionData.ParameterID.CCMCallID], actionData[ActionData.ParameterID.CallType], actionData[ActionData.ParameterID.PhoneNumberOrigin], actionData[ActionData.ParameterID.CallFromNumber], actionData[ActionData.ParameterID.CallToNumber]), Logger.LogLevel.Debug);

            #endregion

            // Rewrites the other party's number in place, so the blacklist check and caller lookup
            // below work on the transformed number.
            numberTransformationManager.ProcessNumberTransformation(actionData);

            #region Get data for event

            // A blacklisted ENDING still removes its entry, so the map does not keep finished
            // calls.
            if (blackListManager.IsBlacklisted(actionData)) {
                if (actionData.EventID == DeviceEventMessage.EventID.ENDING)
                    lock (callStateInfoMap) {
                        callStateInfoMap.Remove(callID);
                    }
                return false;
            }

            // A call of neither type gets no CallerLookup value.
            if (actionData[ActionData.ParameterID.CallType] == CallStateInfo.CallTypeInfo.IncommingCall.ToString())
                actionData[ActionData.ParameterID.CallerLookup] = callerLookupManager.GetCallerLookup(actionData[ActionData.ParameterID.CallFromNumber]);
            else if (actionData[ActionData.ParameterID.CallType] == CallStateInfo.CallTypeInfo.OutgoingCall.ToString())
                actionData[ActionData.ParameterID.CallerLookup] = callerLookupManager.GetCallerLookup(actionData[ActionData.ParameterID.CallToNumber]);

            #endregion

            #region Figure out what event to process

            // Read before UpdateCallState runs, so it holds the event type from before this event;
            // the ACTIVATION case needs it to spot a call coming back from hold.
            DeviceEventMessage.EventID lastEventType = callStateInfoMap[callID].LastEventType;

            #region Update call state

            // A true result is treated as a repeat of the current state, and the event is dropped
            // without further processing.
            if (callStateInfoMap[callID].UpdateCallState(actionData.EventID, actionData[ActionData.ParameterID.CallFromNumber], actionData[ActionData.ParameterID.CallToNumber])) {
                Logger.WriteToLog("Skipping duplicate event(" + actionData.EventID.ToString() + ") for CallId(" + callID + ")", Logger.LogLevel.Finer);
                return false;
            }
            #endregion

            // Each case that sets times jumps to the OFFHOOK group, the single exit that returns
            // true, which also removes the entry for an ENDING.
            switch (actionData.EventID) {
                case DeviceEventMessage.EventID.INCOMING:
                    if (callStateInfoMap[callID].CallStartDateTime == datetimeNotSet)
                        callStateInfoMap[callID].CallStarted();
                    actionData[ActionData.ParameterID.CallStart] = callStateInfoMap[callID].CallStartDateTime.ToString();
                    goto case DeviceEventMessage.EventID.OFFHOOK; // FallThrough!

                case DeviceEventMessage.EventID.ACTIVATION:
                    // E.g. a HOLDING event followed by ACTIVATION: EventID becomes RESUME and is
                    // stored as the call's event type, and the start time is left untouched.
                    if (lastEventType == DeviceEventMessage.EventID.HOLDING) { // Activity event is sent, if call is on-hold, instead of OFFHOOK event. 
                        actionData.EventID = DeviceEventMessage.EventID.RESUME; // and we set HOLDING event end sub-sequent OFFHOOK event will be mapped into a RESUME
                        callStateInfoMap[callID].SetEventType(actionData.EventID);
                        goto case DeviceEventMessage.EventID.OFFHOOK; // FallThrough!
                    }

                    if (callStateInfoMap[callID].CallStartDateTime == datetimeNotSet)
                        callStateInfoMap[callID].CallStarted();
                    actionData[ActionData.ParameterID.CallStart] = callStateInfoMap[callID].CallStartDateTime.ToString();
                    goto case DeviceEventMessage.EventID.OFFHOOK; // FallThrough!

                // Start, end and duration are all written, so the final action has the full timing
                // of the call.
                case DeviceEventMessage.EventID.ENDING: // FallThrough!
                    lock (callStateInfoMap) // We lock the callStateInfoMap here, because subsequent calls get reference for calltype.
                        callStateInfoMap[callID].CallEnded(); // Set CallEndDateTime (time of event) and sets call duration.
                    actionData[ActionData.ParameterID.CallStart] = callStateInfoMap[callID].CallStartDateTime.ToString();
                    actionData[ActionData.ParameterID.CallEnd] = callStateInfoMap[callID].CallEndDateTime.ToString();
                    actionData[ActionData.ParameterID.CallDuration] = callStateInfoMap[callID].GetCallDuration().ToString();
                    goto case DeviceEventMessage.EventID.OFFHOOK;

                case DeviceEventMessage.EventID.OUTGOING:
                    if (callStateInfoMap[callID].CallStartDateTime == datetimeNotSet)
                        callStateInfoMap[callID].CallStarted();
                    actionData[ActionData.ParameterID.CallStart] = callStateInfoMap[callID].CallStartDateTime.ToString();
                    goto case DeviceEventMessage.EventID.OFFHOOK; // FallThrough!

                case DeviceEventMessage.EventID.OFFHOOK: // FallThrough!
                case DeviceEventMessage.EventID.RESUME: // FallThrough!
                case DeviceEventMessage.EventID.HOLDING: // FallThrough!
                case DeviceEventMessage.EventID.MULTILOGOUT:
                    // Only an ENDING reaches this with this EventID, since ACTIVATION may be
                    // rewritten to RESUME but never to ENDING.
                    if (actionData.EventID == DeviceEventMessage.EventID.ENDING)
                        lock (callStateInfoMap) {
                            callStateInfoMap.Remove(callID);
                        }
                    return true;

                // EMLOGIN, EMLOGOUT, USERCHANGE, FORWARDCHANGE and UNKNOWN events for a tracked
                // call end here, unless UpdateCallState marked them as duplicates.
                default:
                    throw new Exception("Unknown event received, skipping furhter processing");
            }
            #endregion
        }
        #endregion
    }
}
