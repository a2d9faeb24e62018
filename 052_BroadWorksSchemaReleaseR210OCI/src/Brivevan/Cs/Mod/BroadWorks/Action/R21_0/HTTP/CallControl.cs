/*
 * Sends call-control commands and call queries for one user to a BroadWorks HTTP action interface.
 * Every method builds its address the same way: the base from
 * connectInfo.HttpConnectConfig.ConnectString() followed by a path template filled with the user
 * id, call id or address, and the BaseXsiActionUrl segment. It then sends one
 * BroadWorksWebRequestR21 carrying the configured credentials, HTTP method and tenant id. Query
 * methods deserialize the reply into BroadWorksSchema R21 types and map them onto presence data
 * types. Command methods judge success by the HTTP status code, log a warning with the request and
 * response text on failure, and return a bool. The only shared state is the connection config set
 * at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

using CS = BroadWorksSchema.Release.R21_0;
using ZYBW = Brivevan.Cs.Mod.BroadWorks;
using ZyData = Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    /// <summary>
    /// Implements IBwCallControl3 for release R21.0 over HTTP. A fresh request object is created on
    /// every call and nothing is cached between calls, so methods may be called in any order.
    /// </summary>
    public class CallControl : ZYBW.Action.R21_0.IBwCallControl3
    {
        /// <summary>
        /// Holds the connection settings passed in by the constructor. Methods read the base
        /// address, user, password, tenant id, action URL segment and encoding from it.
        /// </summary>
        Com.BroadWorksConnectConfig connectInfo;
        /// <summary>
        /// In each template {0} is the user id and the highest-numbered placeholder is
        /// connectInfo.BaseXsiActionUrl. For example, callsTemplate with user "u1" and action
        /// segment "a" yields "/a/v2.0/user/u1/calls".
        /// </summary>
        const string callsTemplate = "/{1}/v2.0/user/{0}/calls";
        const string dialUrlTemplate = "/{2}/v2.0/user/{0}/calls/new?address={1}";
        const string talkUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Talk";
        const string holdUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Hold";
        /// <summary>
        /// {2} is filled with the literal "true" or "false" from Release's immediatelyDecline
        /// argument.
        /// </summary>
        const string releaseUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}?decline={2}";
        const string blindTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/BlindTransfer?address={2}";
        const string transferToVoiceMailUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/VmTransfer";
        const string transferToOtherVoiceMailUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/VmTransfer?address={2}";
        const string consultTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/ConsultTransfer/{2}";
        /// <summary>
        /// {2} receives the DTMF digits, with '#' escaped by TransmitDtmf.
        /// </summary>
        const string transmitDTMFUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/TransmitDtmf?PlayDTMF={2}";
        const string directedCallPickupUrlTemplate = "/{2}/v2.0/user/{0}/calls/DirectedCallPickup?address={1}";
        const string muteTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/MuteTransfer?address={2}";
        const string clientSessionInfoUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/ClientSessionInfo?info={2}";
        const string callRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Record";
        const string callPauseRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/PauseRecording";
        const string resumePauseRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/ResumeRecording";
        const string stopPauseRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/StopRecording";
        /// <summary>
        /// {2} is the allowDetached flag. GetCallDetails fills it with false.ToString(), which is
        /// "False".
        /// </summary>
        string callDetailsUri = "/{3}/v2.0/user/{0}/calls/{1}?allowDetached={2}";

        /// <summary>
        /// Stores the config without checking it. A null config makes every later method throw when
        /// it dereferences connectInfo.
        /// </summary>
        internal CallControl(Com.BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        #region IBwCallControl Members

        /// <summary>
        /// Returns null in three cases: the deserialized reply is null (a warning is logged), the
        /// reply has no call array, or the array is empty. A user with no calls therefore yields
        /// the same null as a failed request. Otherwise it returns one CallEntry per call that
        /// carries only the CallId. For example, calls A, B and C, where B and C are flagged in
        /// conference, give CallEntries [A,B,C] and Conference.CallIdList [B,C].
        /// </summary>
        public ZyData.CallData GetCalls(string userId)
        {
            ZyData.CallData calls = null;
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callsTemplate, userId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.GET, connectInfo.TenantId);
            // The typed SendReceive overload yields the deserialized body as an object. A null
            // result is treated as a failed retrieval.
            CS.Calls responseCalls = (CS.Calls)request.SendReceive(typeof(CS.Calls));

            if (responseCalls == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error retrieving calls for user: {0}. Request: {1}. Response: {2}",
                    userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);

                return calls;
            }
            if (responseCalls.call != null && responseCalls.call.Length > 0)
            {
                List<ZyData.CallEntry> calls_list = new List<ZyData.CallEntry>();
                List<string> conference_list = new List<string>();
                calls = new ZyData.CallData();
                for (int i = 0; i < responseCalls.call.Length; i++)
                {
                    ZyData.CallEntry callentry = new ZyData.CallEntry();
                    callentry.CallId = responseCalls.call[i].callId;
                    calls_list.Add(callentry);
                    // The flag counts only when the optional element was present in the reply
                    // (inConferenceSpecified) and set to true.
                    if (responseCalls.call[i].inConferenceSpecified && responseCalls.call[i].inConference)
                    {
                        conference_list.Add(responseCalls.call[i].callId);
                    }
                }
                if (calls_list.Count > 0)
                {
                    calls.CallEntries = calls_list.ToArray();
                }
                if (conference_list.Count > 0)
                {
                    // Conference is created only when at least one call is in a conference, so it
                    // stays null otherwise.
                    calls.Conference = new ZyData.ConferenceData();
                    calls.Conference.CallIdList = conference_list.ToArray();
                }
            }

            return calls;
        }

        /// <summary>
        /// Fetches one call with allowDetached=False and converts it into a fully populated
        /// CallEntry. When the deserialized reply is null it returns null without logging, unlike
        /// GetCalls.
        /// </summary>
        public ZyData.CallEntry GetCallDetails(string userId, string callId)
        {
            ZyData.CallEntry callentry = null;
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callDetailsUri, userId, callId, false.ToString(), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.GET, connectInfo.TenantId);
            CS.Call response = (CS.Call)request.SendReceive(typeof(CS.Call));
            if (response != null)
            {
                // Remains null when the call has no redirections. Otherwise it has one element per
                // redirection, in reply order.
                ZyData.RedirectionData[] r_data = null;
                if (response.redirections != null && response.redirections.Length > 0)
                {
                    r_data = new ZyData.RedirectionData[response.redirections.Length];
                    for (int i = 0; i < response.redirections.Length; i++)
                    {
                        ZyData.PartyInformationData p_data = null;
                        if (response.redirections[i].party != null)
                        {
                            // An absent address becomes a null value and country code 0, and a
                            // present address without a country code also gets 0. Privacy becomes
                            // true whenever its element exists, whatever it contains. The call
                            // type name is passed only when specified; otherwise GetCallType
                            // receives null.
                            p_data = new ZyData.PartyInformationData(
                            response.redirections[i].party.name,
                            response.redirections[i].party.address != null ? response.redirections[i].party.address.Value : null,
                            response.redirections[i].party.address != null ? (response.redirections[i].party.address.countryCodeSpecified ? response.redirections[i].party.address.countryCode : 0) : 0,
                            response.redirections[i].party.userId,
                            response.redirections[i].party.privacy != null ? true : false,
                            ZyData.PartyInformationData.GetCallType(response.redirections[i].party.callTypeSpecified ? response.redirections[i].party.callType.ToString() : null));
                        }

                        // reason is converted through its enum name. The counter defaults to 1
                        // when the reply leaves it unspecified.
                        r_data[i] = new ZyData.RedirectionData(
                            p_data,
                            ZyData.RedirectionData.GetRedirectReason(response.redirections[i].reason.ToString()),
                            response.redirections[i].counterSpecified ? response.redirections[i].counter : 1);
                    }
                }

                ZyData.PartyInformationData remote_p_data = null;
                if (response.remoteParty != null)
                {
                    // The remote party uses the same null and zero defaults as redirection
                    // parties. remote_p_data stays null when the reply has no remoteParty.
                    remote_p_data = new ZyData.PartyInformationData(
                        response.remoteParty.name,
                        response.remoteParty.address != null ? response.remoteParty.address.Value : null,
                        response.remoteParty.address != null ? (response.remoteParty.address.countryCodeSpecified ? response.remoteParty.address.countryCode : 0) : 0,
                        response.remoteParty.userId,
                        response.remoteParty.privacy != null ? true : false,
                        ZyData.PartyInformationData.GetCallType(response.remoteParty.callTypeSpecified ? response.remoteParty.callType.ToString() : null));
                }

                ZyData.RedirectData redirection_data = null;
                if (response.redirect != null)
                {
                    // The redirect address and country code default to null and 0 as above.
                    // redirectTime is passed through unchanged.
                    redirection_data = new ZyData.RedirectData(
                        response.redirect.address != null ? response.redirect.address.Value : null,
                        response.redirect.address != null ? (response.redirect.address.countryCodeSpecified ? response.redirect.address.countryCode : 0) : 0,
                        ZyData.RedirectionData.GetRedirectReason(response.redirect.reason.ToString()),
                        response.redirect.redirectTime);
                }

                // Personality, state, release cause and recall type are passed to the CallEntry
                // helpers as enum names, or as null for a missing release cause or an unspecified
                // recall type. allowAnswer and diversionInhibited become true when their elements
                // are present. The four timestamps are copied as given.
                callentry = new ZyData.CallEntry(
                    response.callId,
                    ZyData.CallEntry.GetPersonality(response.personality.ToString()),
                    ZyData.CallEntry.GetCallState(response.state.ToString()),
                    ZyData.CallEntry.GetReleaseCause(response.releaseCause != null ? response.releaseCause.internalReleaseCause.ToString() : null),
                    remote_p_data,
                    r_data,
                    redirection_data,
                    response.allowAnswer != null ? true : false,
                    response.diversionInhibited != null ? true : false,
                    ZyData.CallEntry.GetRecallType(response.recallTypeSpecified ? response.recallType.ToString() : null),
                    response.startTime,
                    response.answerTime,
                    response.releaseTime,
                    response.detachedTime);
            }

            return callentry;
        }

        /// <summary>
        /// Turns a number or address into a scheme-prefixed form for a URL. Null or empty input is
        /// returned unchanged. Every '+' becomes "%2b" so it is not read as a space in a query
        /// string; no other character is escaped. Input already starting with tel: or sip: (any
        /// case) keeps its scheme. Anything containing '@' gets "sip:", and everything else gets
        /// "tel:". For example, "+4912" becomes "tel:%2b4912" and "u@h" becomes "sip:u@h".
        /// </summary>
        string GetFormattetPhoneNumber(string inPhone)
        {
            if (string.IsNullOrEmpty(inPhone))
            {
                return inPhone;
            }

            // The replacement runs before the scheme checks, so "tel:+1" also becomes "tel:%2b1".
            inPhone = inPhone.Replace("+", "%2b");
            if (inPhone.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
            {
                return inPhone;
            }

            if (inPhone.StartsWith("sip:", StringComparison.OrdinalIgnoreCase))
            {
                return inPhone;
            }

            // Check for @ in phone number, given its probability for being a sip URI.
            if (inPhone.Contains('@'))
            {
                return "sip:" + inPhone;
            }

            return "tel:" + inPhone;
        }

        /// <summary>
        /// Starts a new call with a POST to the address produced by GetFormattetPhoneNumber.
        /// Returns the new call id from the deserialized CallStartInfo, or null after logging a
        /// warning when nothing was deserialized. The log shows the number as it was passed in, not
        /// the formatted form.
        /// </summary>
        public string Dial(string userId, string callPhoneNumber)
        {
            string resp_id = null;

            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(dialUrlTemplate, userId, GetFormattetPhoneNumber(callPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.POST, connectInfo.TenantId);
            CS.CallStartInfo response = (CS.CallStartInfo)request.SendReceive(typeof(CS.CallStartInfo));
            
            if (response == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error Dialing phonenumber({0}) for user: {1}. Request: {2}. Response: {3}",
                    callPhoneNumber, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
            }
            else
            {
                resp_id = response.callId;
            }

            return resp_id;
        }

        /// <summary>
        /// Answers or retrieves the call with a PUT. Only status 200 counts as success. The
        /// response is disposed by the using block on both return paths.
        /// </summary>
        public bool Talk(string userId, string callId)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(talkUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error answering(talk) call ({0}) for user: {1}. Request:{2}. Response:{3}.",
                        callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Puts the call on hold with a PUT. Success and logging follow the same rule as Talk: only
        /// 200 counts.
        /// </summary>
        public bool Hold(string userId, string callId)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(holdUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error putting call({0}) on hold for user: {1}. Request:{2}. Response:{3}.",
                        callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Releases the call with a DELETE. immediatelyDecline selects the decline query value, and
        /// only status 200 counts as success.
        /// </summary>
        public bool Release(string userId, string callId, bool immediatelyDecline)
        {
            BroadWorksWebRequestR21 request;
            // Writes the flag as lowercase "true" or "false" rather than bool.ToString(), which
            // would produce "True" or "False".
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(releaseUrlTemplate, userId, callId, immediatelyDecline ? "true" : "false", connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.DELETE, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error releasing call({0}) for user: {1}. Request:{2}. Response:{3}.",
                        callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }


        /// <summary>
        /// Blind-transfers the call with a PUT to the formatted destination. Only 200 counts as
        /// success, and the warning logs the unformatted destination.
        /// </summary>
        public bool BlindTranfer(string userId, string callId, string destinationPhoneNumber)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(blindTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error executing blind trasfer to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.",
                                             destinationPhoneNumber, callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Transfers the call to voice mail with a PUT. A null or empty alternateVoiceMailAddress
        /// selects the template without an address, meaning the user's own voice mail. Any other
        /// value is formatted and sent as the address query. On any status other than 200 the
        /// warning names the target as "own" or the given address.
        /// </summary>
        public bool TransferToVoiceMail(string userId, string callId, string alternateVoiceMailAddress)
        {
            string request_string = connectInfo.HttpConnectConfig.ConnectString();
            if (string.IsNullOrEmpty(alternateVoiceMailAddress))
            {
                request_string += string.Format(transferToVoiceMailUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl);
            }
            else
            {
                request_string += string.Format(transferToOtherVoiceMailUrlTemplate, userId, callId, GetFormattetPhoneNumber(alternateVoiceMailAddress), connectInfo.BaseXsiActionUrl);
            }

            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(request_string,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error transfering call ({0}) to voice mail ({1}) for user {2} . Request:{3}. Response:{4}.",
                                             callId, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "own" : alternateVoiceMailAddress, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Consult-transfers callId to transferCallId, which goes into the path as given with no
        /// formatting. Only 200 counts as success.
        /// </summary>
        public bool ConsultTransfer(string userId, string callId, string transferCallId)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(consultTransferUrlTemplate, userId, callId, transferCallId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error executing consult trasfer on call ({0}) to ({1}) for user {2} . Request:{3}. Response:{4}.",
                                             callId, transferCallId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends DTMF digits with a PUT, and only 200 counts as success. A null dtmf reaches
        /// string.Format as null and becomes an empty PlayDTMF value.
        /// </summary>
        public bool TransmitDtmf(string userId, string callId, string dtmf)
        {
            BroadWorksWebRequestR21 request;
            // The dtmf string is placed into the PlayDTMF query parameter with only '#' escaped,
            // without GetFormattetPhoneNumber.
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(transmitDTMFUrlTemplate, userId, callId, dtmf != null ? dtmf.Replace("#", "%23") : dtmf, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error executing transmit dtmf ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.",
                                             dtmf, callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Picks up a call ringing at the formatted address with a POST. Unlike the methods above,
        /// both 200 and 201 count as success.
        /// </summary>
        public bool DirectedCallPickup(string userId, string addressOfRinging)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(directedCallPickupUrlTemplate, userId, GetFormattetPhoneNumber(addressOfRinging), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.POST, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK && resp.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error executing directed call pickup from address ({0}) to user {1} . Request:{2}. Response:{3}.",
                        addressOfRinging, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Mute-transfers the call to the formatted destination and accepts 200 or 201.
        /// MuteTranfer2 uses the same request but returns call details instead of a bool.
        /// </summary>
        public bool MuteTranfer(string userId, string callId, string destinationPhoneNumber)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(muteTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK && resp.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error executing mute trasfer to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.",
                        destinationPhoneNumber, callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends the same PUT as MuteTranfer but reads a CallStartInfo body instead of the status
        /// code, and logs nothing. A deserialized reply gives CallId and ExternalTrackingId. A null
        /// reply gives an empty ErrorInfo. A ZyWebException gives error details parsed from the
        /// HTTP body. Other exceptions propagate to the caller.
        /// </summary>
        public Data.TransferCallResponse MuteTranfer2(string userId, string callId, string destinationPhoneNumber)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(muteTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            try
            {
                CS.CallStartInfo response = (CS.CallStartInfo)request.SendReceive(typeof(CS.CallStartInfo));
                if (response != null)
                {
                    return new Data.TransferCallResponse()
                    {
                        CallId = response.callId,
                        ExternalTrackingId = response.externalTrackingId
                    };
                }
                else
                {
                    // An empty ErrorInfo marks failure when the reply could not be read, because
                    // no error body is available in this case.
                    return new Data.TransferCallResponse() { Error = new ErrorInfo() };
                }
            }
            catch (ZyWebException ex)
            {
                // The exception's Response is read as an HTTPMessage so its Body can be decoded
                // with the configured encoding.
                Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager.HTTPMessage response = (Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager.HTTPMessage)((ZyWebException)ex).Response;
                return new Data.TransferCallResponse() { Error = Error.GetErrorInfo(response.Body, connectInfo.Encoding) };

            }
        }

        /// <summary>
        /// Sets client session info on the call with a PUT and accepts 200 or 201.
        /// clientSessionInfo is inserted into the info query as given, with no escaping.
        /// </summary>
        public bool SetClientSessionInfo(string userId, string callId, string clientSessionInfo)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(clientSessionInfoUrlTemplate, userId, callId, clientSessionInfo, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK && resp.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error set client session info request to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.",
                        clientSessionInfo, callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Starts recording the call with a PUT and accepts 200 or 201. Pause, resume and stop
        /// below follow the same pattern, each with its own path.
        /// </summary>
        public bool StartCallRecording(string userId, string callId)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK && resp.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error starting call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.",
                        callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Pauses recording on the call. 200 or 201 means success, and any other status is logged
        /// and returns false.
        /// </summary>
        public bool PauseCallRecording(string userId, string callId)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callPauseRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK && resp.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error pausing call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.",
                        callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Resumes a paused recording on the call. It uses the same status rule as
        /// PauseCallRecording.
        /// </summary>
        public bool ResumeCallRecording(string userId, string callId)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(resumePauseRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK && resp.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error resuming call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.",
                        callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Stops recording on the call. 200 or 201 returns true, and anything else logs the request
        /// and response and returns false.
        /// </summary>
        public bool StopCallRecording(string userId, string callId)
        {
            BroadWorksWebRequestR21 request;
            request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(stopPauseRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Com.ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            using (HttpWebResponse resp = request.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK && resp.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error stopping call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.",
                        callId, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }
        #endregion
    }
}
