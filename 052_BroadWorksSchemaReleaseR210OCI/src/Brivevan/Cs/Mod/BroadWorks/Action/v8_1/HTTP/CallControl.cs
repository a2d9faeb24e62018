/*
 * Drives call control for a user over the XSI actions HTTP interface. Each public method fills one
 * of the URL templates, prefixes it with the configured connection string, and sends one request
 * with the configured user and password through BroadWorksWebRequestR17Sp4. GetCalls,
 * GetCallDetails, Dial and MuteTranfer2 deserialize the XML body into an R17_sp4 schema type and
 * map it to CallData, CallEntry, a call id or a TransferCallResponse. The remaining actions read
 * only the HTTP status code and return true or false. Destination numbers pass through
 * GetFormattetPhoneNumber first so they carry a tel: or sip: scheme, and most failures are logged
 * with the request and raw response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using Brivevan.Cs.Mod.BroadWorks.Data;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    /// <summary>
    /// The <c>CallControl</c> implements <c>IBwCallControl</c> using the XML over HTTp(S) API. 
    /// All methods send a http(s) request (containing the request string) to the associated server, receives the response string, 
    /// parse and returns a value and in some cases a <c>ErrorInfo</c> instance.
    /// </summary>
    public class CallControl : IBwCallControl2
    {
        // Templates for building http(s) request strings.

        BroadWorksConnectConfig connectInfo;

        /// <summary>
        /// Every template puts the user id at {0} and the base XSI action path at its highest
        /// index, which is why that index differs between templates; with user u1 and base path xsi
        /// this one yields /xsi/v2.0/user/u1/calls, appended straight after the connection string.
        /// </summary>
        private const string callsTemplate = "/{1}/v2.0/user/{0}/calls";

        /// <summary>
        /// {1} receives the destination after GetFormattetPhoneNumber, so a leading '+' arrives as
        /// %2b and is not read as a space in the query.
        /// </summary>
        private const string dialUrlTemplate = "/{2}/v2.0/user/{0}/calls/new?address={1}";

        private const string talkUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Talk";

        private const string holdUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Hold";

        /// <summary>
        /// {2} is the literal "true" or "false" chosen from Release's immediatelyDecline, and the
        /// request is sent as DELETE on the call resource itself.
        /// </summary>
        private const string releaseUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}?decline={2}";

        private const string blindTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/BlindTransfer?address={2}";

        private const string transferToVoiceMailUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/VmTransfer";

        /// <summary>
        /// Used in place of the plain voice mail template only when TransferToVoiceMail receives a
        /// non-empty alternate address, which goes into {2}.
        /// </summary>
        private const string transferToOtherVoiceMailUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/VmTransfer?address={2}";

        /// <summary>
        /// {2} is a second call id placed as a path segment; neither id is formatted or escaped.
        /// </summary>
        private const string consultTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/ConsultTransfer/{2}";

        /// <summary>
        /// {2} receives the DTMF text already escaped by TransmitDtmf.
        /// </summary>
        private const string transmitDTMFUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/TransmitDtmf?PlayDTMF={2}";

        /// <summary>
        /// Carries no call id: the ringing address in {1} selects the call, and the request is a
        /// POST to the user's calls collection.
        /// </summary>
        private const string directedCallPickupUrlTemplate = "/{2}/v2.0/user/{0}/calls/DirectedCallPickup?address={1}";

        private const string callRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Record";       

        private const string muteTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/MuteTransfer?address={2}";

        /// <summary>
        /// Unlike the templates this is a non-const instance field; GetCallDetails passes the bool
        /// false for {2}, which String.Format writes as False in the query.
        /// </summary>
        private string callDetailsUri = "/{3}/v2.0/user/{0}/calls/{1}?allowDetached={2}";

        /// <summary>
        /// Keeps the configuration that supplies the connection string, credentials, base XSI path
        /// and, for error bodies in MuteTranfer2, the text encoding; every method reads it again on
        /// each call.
        /// </summary>
        internal CallControl(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        /// <summary>
        /// Returns null both when the body cannot be parsed and when the user has no calls, so a
        /// null result alone does not tell failure from an idle line; only call ids and conference
        /// membership are filled, details come from GetCallDetails.
        /// </summary>
        public CallData GetCalls(string userId)
        {
            CallData callData = null;


            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() + String.Format(callsTemplate, userId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);
            BroadWorksSchema.Release.R17_sp4.Calls response = (BroadWorksSchema.Release.R17_sp4.Calls)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.Calls));

            // A null result means nothing was parsed into Calls; the request and raw response text
            // are logged and null is returned.
            if (response == null)
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error retrieving calls for user: {0}. Request: {1}. Response: {2}", userId, request.RequestString, request.ResponseString()));
                return callData;
            }

            // A missing or empty call array leaves callData null.
            if (response.call != null && response.call.Length > 0)
            {
                List<CallEntry> callEntyList = new List<CallEntry>();
                // Collects the ids of calls that report being in a conference.
                List<string> InListe = new List<string>();
                callData = new CallData();
                
                for (int i = 0; i < response.call.Length; i++)
                {                    
                    CallEntry callEntry = new CallEntry();
                    callEntry.CallId = response.call[i].callId;
                    callEntyList.Add(callEntry);
                    // The Specified flag must be true as well, because an absent element
                    // deserializes as false; calls flagged (specified, true), (specified, false)
                    // and (not specified) give three entries but a conference list of one id.
                    if(response.call[i].inConferenceSpecified && response.call[i].inConference)
                    {
                        InListe.Add(response.call[i].callId);
                    }
                }

                if (callEntyList.Count > 0)
                {
                    callData.CallEntries = callEntyList.ToArray();
                }

                // Conference is left null unless at least one call is in a conference.
                if(InListe.Count > 0)
                {
                    callData.Conference = new ConferenceData();
                    callData.Conference.CallIdList = InListe.ToArray();
                }
            }
            return callData;
        }

        /// <summary>
        /// Returns null without logging when no Call is parsed; otherwise every field is converted
        /// and passed to CallEntry in one constructor call.
        /// </summary>
        public CallEntry GetCallDetails(string userId, string callId)
        {
            CallEntry callEntry = null;


            // GET on the single call resource with allowDetached set to false through
            // callDetailsUri.
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() + String.Format(callDetailsUri, userId, callId, false, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);
            BroadWorksSchema.Release.R17_sp4.Call response = (BroadWorksSchema.Release.R17_sp4.Call)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.Call));

            if (response != null)
            {
                // Stays null, not an empty array, when the call has no redirections.
                RedirectionData[] redirectionDataList = null;

                if (response.redirections != null && response.redirections.Length > 0)
                {
                    redirectionDataList = new RedirectionData[response.redirections.Length];

                    for (int n = 0; n < response.redirections.Length; n++)
                    {
                        PartyInformationData redirPartyInfoData = null;

                        // A redirection without a party still gets an entry, with null party data.
                        if (response.redirections[n].party != null)
                        {
                            string name = response.redirections[n].party.name;
                            string tel = (response.redirections[n].party.address != null ? response.redirections[n].party.address.Value : null);
                            // The country code falls back to 0 when the address is missing or has
                            // no countryCode; an address with value 4512 and no country code gives
                            // tel 4512 and id 0.
                            int id = (response.redirections[n].party.address != null ? (response.redirections[n].party.address.countryCodeSpecified ? response.redirections[n].party.address.countryCode : 0) : 0);
                            string uId = response.redirections[n].party.userId;
                            // Privacy is taken from the element's presence alone; its content is
                            // not read.
                            bool privateNr = (response.redirections[n].party.privacy != null) ? true : false;
                            // An unspecified call type is handed to GetCallType as null, leaving
                            // that case to the mapper.
                            PartyInformationData.CallType callType = PartyInformationData.GetCallType((response.redirections[n].party.callTypeSpecified) ? response.redirections[n].party.callType.ToString() : null);

                            redirPartyInfoData = new PartyInformationData(name, tel, id, uId, privateNr, callType);
                        }

                        // The reason is passed as its enum member name, and the counter becomes 1
                        // when the element is absent, so a redirection without a counter still
                        // counts once.
                        redirectionDataList[n] = new RedirectionData(redirPartyInfoData, RedirectionData.GetRedirectReason(response.redirections[n].reason.ToString()), response.redirections[n].counterSpecified ? response.redirections[n].counter : 1);
                    }
                }
                                
                PartyInformationData partyInformationData = null;

                // The remote party is mapped with the same rules as a redirection party: null
                // address gives null tel and id 0, privacy by presence.
                if (response.remoteParty != null)
                {
                    string name = response.remoteParty.name;
                    string tel = (response.remoteParty.address != null ? response.remoteParty.address.Value : null);
                    int id = (response.remoteParty.address != null ? (response.remoteParty.address.countryCodeSpecified ? response.remoteParty.address.countryCode : 0) : 0);
                    string uId = response.remoteParty.userId;
                    bool privateNr = (response.remoteParty.privacy != null) ? true : false;
                    PartyInformationData.CallType callType = PartyInformationData.GetCallType((response.remoteParty.callTypeSpecified) ? response.remoteParty.callType.ToString() : null);

                    partyInformationData = new PartyInformationData(name, tel ,id, uId, privateNr, callType);
                }

                RedirectData redirectData = null;
                // The single redirect element maps to RedirectData with the same address and
                // country code fallbacks; redirectTime is copied without a Specified check.
                if (response.redirect != null)
                {
                    redirectData = new RedirectData((response.redirect.address != null ? response.redirect.address.Value : null), 
                                                    (response.redirect.address != null ? (response.redirect.address.countryCodeSpecified ? response.redirect.address.countryCode : 0) : 0),
                                                    RedirectionData.GetRedirectReason(response.redirect.reason.ToString()), response.redirect.redirectTime);
                }

                string callId1 = response.callId;
                // Personality and state reach the CallEntry mappers as enum member names via
                // ToString.
                Personality personality = CallEntry.GetPersonality(response.personality.ToString());
                CallState callstate = CallEntry.GetCallState(response.state.ToString());
                // Only the internal release cause is used, and null is passed when the call has no
                // releaseCause.
                ReleaseCause releaseCause = CallEntry.GetReleaseCause((response.releaseCause != null) ? response.releaseCause.internalReleaseCause.ToString() : null);
                PartyInformationData remoteParty = partyInformationData;
                RedirectionData[] redirections = redirectionDataList;
                RedirectData redirect = redirectData;
                // Like privacy, allowAnswer and diversionInhibited are true whenever their
                // elements are present.
                bool allowAnswer = (response.allowAnswer != null) ? true : false;
                bool diversionInhibited = (response.diversionInhibited != null) ? true : false;
                PartyInformationData.CallType recallType = CallEntry.GetRecallType((response.recallTypeSpecified) ? response.recallType.ToString() : null);
                // The four timestamps are copied as deserialized, with no Specified checks.
                DateTime startTime = response.startTime;
                DateTime answerTime = response.answerTime;
                DateTime releaseTime = response.releaseTime;
                DateTime detachedTime = response.detachedTime;

                callEntry = new CallEntry(callId1, personality, callstate, releaseCause, remoteParty, redirections, redirect, allowAnswer, diversionInhibited, recallType, startTime, answerTime, releaseTime, detachedTime);
            }

            return callEntry;
        }

        /// <summary>
        /// Turns a number or address into a URI for the query string: 4512 becomes tel:4512, +4512
        /// becomes tel:%2b4512, a value containing '@' gets sip: in front, and values already
        /// starting with tel: or sip: keep their scheme.
        /// </summary>
        string GetFormattetPhoneNumber(string inPhone)
        {
            // Null or empty is returned unchanged, so templates then receive an empty address.
            if (string.IsNullOrEmpty(inPhone))
	        {
                return inPhone;
	        }

            // This runs before the scheme checks, so a '+' inside an existing URI is encoded too,
            // for example tel:+4512 becomes tel:%2b4512.
            inPhone = inPhone.Replace("+", "%2b");

            if (inPhone.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
	        {
                return inPhone;
	        }

            if (inPhone.StartsWith("sip:", StringComparison.OrdinalIgnoreCase))
	        {
                return inPhone;
	        }

            // A value with '@' and no scheme is treated as a SIP address; anything else falls
            // through to tel:.
            if (inPhone.Contains('@'))
	        {
                return "sip:" + inPhone;
	        }

            return "tel:" + inPhone;
        }

        /// <summary>
        /// Implements <c>IBwCallControl.Dial</c>.
        /// Builds a http(s) request string which is sent to the server using <c>ZyWebRequest</c>. Any received response is parsed into a <c>CallStartInfo</c> instance,
        /// and its call id property is returned. If there is no response, <c>null</c> is returned. 
        /// 
        /// <see cref="Brivevan.Cs.Mod.BroadWorks.IBwCallControl.Dial(System.String,System.String)"/>
        /// </summary>
        public string Dial(string userId, string callPhoneNumber)
        {
            // POST to calls/new; the original number, not the formatted one, is what the warning
            // below logs.
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() + String.Format(dialUrlTemplate, userId, GetFormattetPhoneNumber(callPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST);
            BroadWorksSchema.Release.R17_sp4.CallStartInfo response = (BroadWorksSchema.Release.R17_sp4.CallStartInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallStartInfo));

            // A null result means no CallStartInfo was parsed, so no call id can be returned.
            if (response == null)
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error Dialing phonenumber({0}) for user: {1}. Request: {2}. Response: {3}", callPhoneNumber, userId, request.RequestString, request.ResponseString()));
                return null;
            }

            return response.callId;
        }

        /// <summary>
        /// Implements <c>IBwCallControl.Talk</c>.
        /// Builds a http(s) request string which is sent to the server using <c>ZyWebRequest</c>. The status code of the returned http(s) response indicates the
        /// operation result, a <c>boolean</c> value indicating a successful resp. unsuccessful request is returned. 
        /// 
        /// <see cref="Brivevan.Cs.Mod.BroadWorks.IBwCallControl.Talk"/>
        /// </summary>
        public bool Talk(string userId, string callId)
        {
            // Only 200 OK counts as success; any other status is logged and false returned.
            bool status = false;

            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() + String.Format(talkUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            // The using block disposes the response on both the early return and the success path.
            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error answering(talk) call ({0}) for user: {1}. Request:{2}. Response:{3}.", callId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Implements <c>IBwCallControl.Hold</c>.
        /// Builds a http(s) request string which is sent to the server using <c>ZyWebRequest</c>. The status code of the returned http(s) response indicates the
        /// operation result, a <c>boolean</c> value indicating a successful resp. unsuccessful request is returned. 
        /// 
        /// <see cref="Brivevan.Cs.Mod.BroadWorks.IBwCallControl.Hold"/>
        /// </summary>
        public bool Hold(string userId, string callId)
        {
            bool status = false;

            // Same pattern as Talk on the Hold resource: PUT, and only 200 OK gives true.
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() + String.Format(holdUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error putting call({0}) on hold for user: {1}. Request:{2}. Response:{3}.", callId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Implements <c>IBwCallControl.Release</c>.
        /// Builds a http(s) request string which is sent to the server using <c>ZyWebRequest</c>. The status code of the returned http(s) response indicates the
        /// operation result, a <c>boolean</c> value indicating a successful resp. unsuccessful request is returned. 
        /// 
        /// <see cref="Brivevan.Cs.Mod.BroadWorks.IBwCallControl.Release"/>
        /// </summary>
        public bool Release(string userId, string callId, bool immediatelyDecline)
        {
            bool status = false;

            // The bool becomes the literal decline query value; the call is removed by DELETE and
            // only 200 OK gives true.
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() + String.Format(releaseUrlTemplate, userId, callId, immediatelyDecline ? "true" : "false" , connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.DELETE);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error putting call({0}) on hold for user: {1}. Request:{2}. Response:{3}.", callId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Implements <c>IBwCallControl.BlindTranfer</c>.
        /// Builds a http(s) request string which is sent to the server using <c>ZyWebRequest</c>. The status code of the returned http(s) response indicates the
        /// operation result, a <c>boolean</c> value indicating a successful resp. unsuccessful request is returned. 
        /// 
        /// <see cref="Brivevan.Cs.Mod.BroadWorks.IBwCallControl.BlindTranfer"/>
        /// </summary>
        public bool BlindTranfer(string userId, string callId, string destinationPhoneNumber)
        {
            bool status = false;

            // The destination passes through GetFormattetPhoneNumber before it is placed in the
            // address query.
            string conStr = connectInfo.HttpConnectConfig.ConnectString() +  String.Format(blindTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error executing blind trasfer to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.", destinationPhoneNumber, callId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

    /// <summary>
    /// Transfer existing call to voice mail, if alternative number is specified then transfer to that number.
    /// </summary>
    /// <param name="userId">Active user subscriber Id.</param>
    /// <param name="callId">BroadWorks generated call ID.</param>
    /// <param name="alternateVoiceMailAddress">Phone number of the voice mail destination. Set to null if standard voice mail is used.</param>
    /// <returns>True if successful.</returns>
        public bool TransferToVoiceMail(string userId, string callId, string alternateVoiceMailAddress)
        {
            bool status = false;

            string conStr = connectInfo.HttpConnectConfig.ConnectString();

            // A null or empty alternate address selects the user's own voice mail template;
            // anything else is formatted and put in the address query of the other template.
            if (string.IsNullOrEmpty(alternateVoiceMailAddress))
            {
                conStr += String.Format(transferToVoiceMailUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl);
            }
            else
            {
                conStr += String.Format(transferToOtherVoiceMailUrlTemplate, userId, callId, GetFormattetPhoneNumber(alternateVoiceMailAddress), connectInfo.BaseXsiActionUrl);
            }

            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr, 
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // The log shows "own" when no alternate address was given.
                    BwLog.LogWarningMiddleLevel(String.Format("Error transfering call ({0}) to voice mail ({1}) for user {2} . Request:{3}. Response:{4}.", callId, string.IsNullOrEmpty(alternateVoiceMailAddress)? "own" : alternateVoiceMailAddress, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Implements <c>IBwCallControl.ConsultTransfer</c>.
        /// Builds a http(s) request string which is sent to the server using <c>ZyWebRequest</c>. The status code of the returned http(s) response indicates the
        /// operation result, a <c>boolean</c> value indicating a successful resp. unsuccessful request is returned. 
        /// 
        /// <see cref="Brivevan.Cs.Mod.BroadWorks.IBwCallControl.ConsultTransfer"/>
        /// </summary>
        public bool ConsultTransfer(string userId, string callId, string transferCallId)
        {
            bool status = false;

            // Both call ids go into the path as given, and only 200 OK gives true.
            string conStr = connectInfo.HttpConnectConfig.ConnectString() + String.Format(consultTransferUrlTemplate, userId, callId, transferCallId, connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error executing consult trasfer on call ({0}) to ({1}) for user {2} . Request:{3}. Response:{4}.", callId, transferCallId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Transmit DTMF single digit
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <param name="callId">Call Id</param>
        /// <param name="dtmf">DTMF digit</param>
        /// <returns>boolean indicating success when true</returns>
        public bool TransmitDtmf(string userId, string callId, string dtmf)
        {
            bool status = false;

            // dtmf is escaped as query data so that characters such as '#' reach the server.
            string conStr = connectInfo.HttpConnectConfig.ConnectString() + String.Format(transmitDTMFUrlTemplate, userId, callId, Uri.EscapeDataString(dtmf ?? string.Empty), connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error executing transmit dtmf ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.", dtmf, callId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }


        /// <summary>
        /// Performs directed pickup of another active ringing call for the user account.
        /// </summary>
        /// <param name="userId">User corresponding to the user account.</param>
        /// <param name="addressOfRinging">Specific phone number of the ringing call to be picked up.</param>
        /// <returns>True it action successful.</returns>
        public bool DirectedCallPickup(string userId, string addressOfRinging)
        {
            bool status = false;

            string conStr = connectInfo.HttpConnectConfig.ConnectString() + String.Format(directedCallPickupUrlTemplate, userId, GetFormattetPhoneNumber(addressOfRinging), connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST);

            using (HttpWebResponse response = request.SendReceive())
            {
                // Accepts 201 Created as well as 200 OK; any other status is logged and false
                // returned.
                if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error executing directed call pickup from address ({0}) to user {1} . Request:{2}. Response:{3}.", addressOfRinging, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Start recording call leg.
        /// </summary>
        /// <param name="userId">User account requesting recording.</param>
        /// <param name="callId">ID of call to be recorded.</param>
        /// <returns>True if recording is started, false is not possible to start.</returns>
        public bool StartCallRecording(string userId, string callId)
        {
            bool status = false;

            string conStr = connectInfo.HttpConnectConfig.ConnectString() + String.Format(callRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl);

            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            using (HttpWebResponse response = request.SendReceive())
            {
                // As with pickup, both 200 OK and 201 Created count as a started recording.
                if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error starting call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.", callId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }
        
        /// <summary>
        /// Perform consultative blind transfer.
        /// </summary>
        /// <param name="userId">User initiating the transfer.</param>
        /// <param name="callId">Call to be transferred.</param>
        /// <param name="destinationPhoneNumber">Phone number to transfer the call to.</param>
        /// <returns>True if request is accepted by server.</returns>
        public bool MuteTranfer(string userId, string callId, string destinationPhoneNumber)
        {
            bool status = false;

            // Uses the same template and formatting as MuteTranfer2, but reports only whether the
            // status was 200 or 201.
            string conStr = connectInfo.HttpConnectConfig.ConnectString() + String.Format(muteTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl);

            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error executing mute trasfer to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.", destinationPhoneNumber, callId, userId, request.RequestString, request.ResponseString()));
                    return status;
                }

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Perform consultative blind transfer.
        /// </summary>
        /// <param name="userId">User initiating the transfer.</param>
        /// <param name="callId">Call to be transferred.</param>
        /// <param name="destinationPhoneNumber">Phone number to transfer the call to.</param>
        /// <returns>TransferCallResponse data, containing ID of new call</returns>
        public TransferCallResponse MuteTranfer2(string userId, string callId, string destinationPhoneNumber)
        {
            // Sends the same PUT as MuteTranfer but parses the body into CallStartInfo to return
            // the new call's id and external tracking id instead of a status flag.
            string conStr = connectInfo.HttpConnectConfig.ConnectString() + String.Format(muteTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl);

            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(conStr,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);

            try
            {
                BroadWorksSchema.Release.R17_sp4.CallStartInfo response = (BroadWorksSchema.Release.R17_sp4.CallStartInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallStartInfo));

                if (response != null)
                {
                    return new TransferCallResponse() { CallId = response.callId, ExternalTrackingId = response.externalTrackingId };
                }

                // A body that cannot be parsed gives a response whose Error is a default
                // ErrorInfo, so callers detect failure by a non-null Error rather than a null
                // result.
                return new TransferCallResponse() { Error = new ErrorInfo() };
            }
            catch (ZyWebException wex)
            {
                // Only ZyWebException is caught: its Response is cast to HTTPMessage and the body
                // decoded with the configured encoding into ErrorInfo; any other exception reaches
                // the caller.
                return new TransferCallResponse() { Error = Error.GetErrorInfo(((HTTPProtocolManager.HTTPMessage)wex.Response).Body, connectInfo.Encoding) };
            }
        }
    }
}
