/*
 * Builds per-user call-control requests for the BroadWorks Xsi actions API and maps the responses
 * into the program's call data types. Each public method appends a formatted path template to the
 * configured connect string and sends one BroadWorksWebRequestR20 with the stored credentials and
 * tenant id. Reads use GET and deserialize the body into schema types: GetCalls turns it into a
 * call list plus conference legs, and GetCallDetails into a full CallEntry. Call actions use POST,
 * PUT or DELETE and report success as a Boolean after checking the HTTP status. Addresses pass
 * through GetFormattetPhoneNumber before they go into query strings. The only state is
 * connectInfo, which is set in the constructor and read by every request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using Brivevan.Cs.Mod.BroadWorks.Data;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{

	public class CallControl : IBwCallControl3
	{
		/// <summary>
		/// Supplies the connect string, user, password, tenant id, base action URL segment and
		/// encoding for every request; it is assigned once in the constructor.
		/// </summary>
		private BroadWorksConnectConfig connectInfo = null;
		/// <summary>
		/// In each template the highest placeholder index is the base action URL, which is always
		/// passed last to string.Format. {0} is the user id and {1} is the call id or the address.
		/// </summary>
		private const String callsTemplate = "/{1}/v2.0/user/{0}/calls";
		/// <summary>
		/// For example, user "u1", address "tel:%2b123" and base "b" produce
		/// "/b/v2.0/user/u1/calls/new?address=tel:%2b123".
		/// </summary>
		private const String dialUrlTemplate = "/{2}/v2.0/user/{0}/calls/new?address={1}";
		private const String talkUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Talk";
		private const String holdUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Hold";
		/// <summary>
		/// {2} is the decline flag, which Release fills with the lowercase text "true" or "false".
		/// </summary>
		private const String releaseUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}?decline={2}";
		private const String blindTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/BlindTransfer?address={2}";
		private const String transferToVoiceMailUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/VmTransfer";
		/// <summary>
		/// The variant with an address sends the call to another mailbox, while
		/// transferToVoiceMailUrlTemplate uses the user's own mailbox.
		/// </summary>
		private const String transferToOtherVoiceMailUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/VmTransfer?address={2}";
		/// <summary>
		/// {2} is the second call id, placed in the path rather than in the query string.
		/// </summary>
		private const String consultTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/ConsultTransfer/{2}";
		/// <summary>
		/// {2} carries the digits after '#' has been escaped by TransmitDtmf.
		/// </summary>
		private const String transmitDTMFUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/TransmitDtmf?PlayDTMF={2}";
		private const String directedCallPickupUrlTemplate = "/{2}/v2.0/user/{0}/calls/DirectedCallPickup?address={1}";

		private const String muteTransferUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/MuteTransfer?address={2}";
		/// <summary>
		/// {2} is inserted as given, with no escaping applied.
		/// </summary>
		private const String clientSessionInfoUrlTemplate = "/{3}/v2.0/user/{0}/calls/{1}/ClientSessionInfo?info={2}";
		private const String callRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/Record";
		private const String callPauseRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/PauseRecording";
		private const String resumePauseRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/ResumeRecording";
		private const String stopPauseRecordUrlTemplate = "/{2}/v2.0/user/{0}/calls/{1}/StopRecording";
		/// <summary>
		/// Unlike the templates above this is an instance field, not a const; {2} is the
		/// allowDetached flag.
		/// </summary>
		private String callDetailsUri = "/{3}/v2.0/user/{0}/calls/{1}?allowDetached={2}";

		/// <summary>
		/// Only code in the same assembly can create this class, and it keeps the given config for
		/// all later calls.
		/// </summary>
		internal CallControl(BroadWorksConnectConfig connectConfig)
		{
			this.connectInfo = connectConfig;
		}

		/// <summary>
		/// Returns null both when the request fails, which is logged, and when the server lists no
		/// calls. Otherwise it returns a CallData with one CallEntry per call holding only its
		/// CallId.
		/// </summary>
		public CallData GetCalls(String userId)
		{
			CallData callData = null;
			BroadWorksWebRequestR20 calls = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callsTemplate, userId, connectInfo.BaseXsiActionUrl),  connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET,connectInfo.TenantId, true);
			// The typed SendReceive deserializes the body into Calls; a null result is treated as
			// a failed request.
			Calls blockingCalls = (Calls)calls.SendReceive(typeof(Calls));
			if (blockingCalls == null)
			{
				BwLog.LogWarningMiddleLevel(String.Format("Error retrieving calls for user: {0}. Request: {1}. Response: {2}", userId, calls.RequestString, calls.ResponseString()), connectInfo.TenantId);
				return callData;
			}

			// A missing or empty call array leaves callData null, so callers see the same result
			// as for an error.
			if ((blockingCalls.call != null) && (blockingCalls.call.Length > 0))
			{
				List<CallEntry> callEntries = new List<CallEntry>();
				List<string> confLegs = new List<string>();
				callData = new CallData();

				for (int i = 0; i < blockingCalls.call.Length; i++)
				{
					CallEntry callEntry = new CallEntry();
					callEntry.CallId = blockingCalls.call[i].callId;

					callEntries.Add(callEntry);

					// The serializer sets inConferenceSpecified only when the element was present.
					// A call counts as a conference leg only if the flag is present and true. For
					// example, calls A, B and C with B and C in conference give CallEntries
					// [A,B,C] and CallIdList [B,C].
					if (blockingCalls.call[i].inConferenceSpecified == true)
					{
						if (blockingCalls.call[i].inConference == true)
						{
							confLegs.Add(blockingCalls.call[i].callId);
						}
					}

				}
				if (callEntries.Count > 0)
				{
					callData.CallEntries = callEntries.ToArray();
				}
				// Conference stays null when no call is in a conference.
				if (confLegs.Count > 0)
				{
					callData.Conference = new ConferenceData();
					callData.Conference.CallIdList = confLegs.ToArray();

				}
			}
			return callData;
		}


        /// <summary>
        /// Builds a full CallEntry for one call, or returns null without logging when the request
        /// yields no Call. Detached calls are not requested because allowDetached is set to false.
        /// </summary>
        public CallEntry GetCallDetails(String userId, String callId)
        {
            CallEntry callEntry = null;
            // false.ToString() puts "False" into the allowDetached query parameter.
            BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callDetailsUri, userId, callId, false.ToString(), connectInfo.BaseXsiActionUrl),  connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);
            Call bwCall = (Call)call.SendReceive(typeof(Call));
            if (bwCall != null)
            {
                RedirectionData[] redirections = null;
                // Builds one RedirectionData for each redirection, in the server's order. The
                // array stays null when there are none.
                if ((bwCall.redirections != null) && (bwCall.redirections.Length > 0))
                {
                    redirections = new RedirectionData[bwCall.redirections.Length];
                    for (int i = 0; i < bwCall.redirections.Length; i++)
                    {
                        PartyInformationData party = null;
                        if (bwCall.redirections[i].party != null)
                        {
                            string name = bwCall.redirections[i].party.name;
                            string address = (bwCall.redirections[i].party.address != null) ? bwCall.redirections[i].party.address.Value : null;
                            // The country code is 0 when the address is missing or carries no
                            // country code.
                            int countryCode = ((bwCall.redirections[i].party.address != null)) ? ((bwCall.redirections[i].party.address.countryCodeSpecified == true) ? bwCall.redirections[i].party.address.countryCode : 0) : 0;
                            string partyUserId = (bwCall.redirections[i].party.userId);
                            // Privacy is true whenever the privacy element is present, whatever
                            // its content.
                            bool privacy = (bwCall.redirections[i].party.privacy != null);
                            // The call type goes to GetCallType as its enum text, or as null when
                            // it was not sent.
                            party = new PartyInformationData(name, address, countryCode, partyUserId, privacy, PartyInformationData.GetCallType(bwCall.redirections[i].party.callTypeSpecified == true ? bwCall.redirections[i].party.callType.ToString() : null));
                        }
                        // A redirection that has no party gets a null party. An unspecified
                        // counter defaults to 1.
                        redirections[i] = new RedirectionData(party, RedirectionData.GetRedirectReason(bwCall.redirections[i].reason.ToString()), (bwCall.redirections[i].counterSpecified == true ? bwCall.redirections[i].counter : 1));
                    }
                }

                // The remote party uses the same field mapping as the redirection parties above.
                PartyInformationData remoteParty = null;
                if (bwCall.remoteParty != null)
                {
                    string name = bwCall.remoteParty.name;
                    string address = (bwCall.remoteParty.address != null) ? bwCall.remoteParty.address.Value : null;
                    int countryCode = (bwCall.remoteParty.address != null) ? ((bwCall.remoteParty.address.countryCodeSpecified == true) ? bwCall.remoteParty.address.countryCode : 0) : 0;
                    string partyUserId = (bwCall.remoteParty.userId);
                    bool privacy = (bwCall.remoteParty.privacy != null);

                    remoteParty = new PartyInformationData(name, address, countryCode, partyUserId, privacy, PartyInformationData.GetCallType(bwCall.remoteParty.callTypeSpecified == true ? bwCall.remoteParty.callType.ToString() : null));
                }

                RedirectData redirect = null;
                if (bwCall.redirect != null)
                {
                    // The redirect target keeps its address text, its country code (0 when
                    // absent), its reason and its time.
                    redirect = new RedirectData(bwCall.redirect.address != null ? bwCall.redirect.address.Value : null, (bwCall.redirect.address != null ? ((bwCall.redirect.address.countryCodeSpecified == true) ? bwCall.redirect.address.countryCode : 0) : 0), RedirectionData.GetRedirectReason(bwCall.redirect.reason.ToString()), bwCall.redirect.redirectTime);
                }
                String callid = bwCall.callId;
                // The schema enums are turned into text and parsed by the CallEntry helpers into
                // the program's own enums.
                Personality personality = CallEntry.GetPersonality(bwCall.personality.ToString());
                CallState callstate = CallEntry.GetCallState(bwCall.state.ToString());
                // Without a releaseCause element the parser receives null.
                ReleaseCause releaseCause = CallEntry.GetReleaseCause(bwCall.releaseCause != null ? bwCall.releaseCause.internalReleaseCause.ToString() : null);
                // Like privacy, these two flags depend only on whether the element is present.
                bool allowAnswer = (bwCall.allowAnswer != null);
                bool diversionInhibited = (bwCall.diversionInhibited != null);
                RecallType recallType = CallEntry.GetRecallType(bwCall.recallTypeSpecified == true ? bwCall.recallType.ToString() : null);
                DateTime startTime = bwCall.startTime;
                DateTime? answerTime = bwCall.answerTime;
                DateTime? releaseTime = bwCall.releaseTime;
                DateTime? detachedTime = bwCall.detachedTime;
                callEntry = new CallEntry(callid, personality, callstate, releaseCause, remoteParty, redirections, redirect, allowAnswer, diversionInhibited, recallType, startTime, answerTime, releaseTime, detachedTime);
			}
            return callEntry;
        }

        /// <summary>
        /// Turns a dialable string into a URI for an address query parameter. Null or empty input
        /// is returned unchanged. Otherwise '+' becomes %2b, because a raw '+' in a query string
        /// decodes as a space. For example, "+4912345" becomes "tel:%2b4912345", "user@host"
        /// becomes "sip:user@host", and "sip:200" is kept as it is.
        /// </summary>
        private String GetFormattetPhoneNumber(String inPhone)
		{
            if (string.IsNullOrEmpty(inPhone) == true)
			{
				return inPhone;
			}
			// The escape runs before the scheme checks, so "tel:+1" also becomes "tel:%2b1".
			inPhone = inPhone.Replace("+", "%2b");
			if (inPhone.StartsWith("tel:", StringComparison.OrdinalIgnoreCase) == true)
			{
				return inPhone;
			}
			if (inPhone.StartsWith("sip:", StringComparison.OrdinalIgnoreCase) == true)
			{
				return inPhone;
			}
			// Anything with an '@' and no scheme is treated as a SIP URI. Everything else gets the
			// tel: prefix.
			if (inPhone.Contains('@') == true)
			{
				return "sip:"+inPhone;
		}
			return "tel:" + inPhone;

		}


        /// <summary>
        /// Starts a new call with POST and returns the new call's id. On failure it logs a warning
        /// and returns null.
        /// </summary>
        public String Dial(String userId, String callPhoneNumber)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				string.Format(dialUrlTemplate, userId, GetFormattetPhoneNumber(callPhoneNumber), connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST,connectInfo.TenantId, true);
			CallStartInfo callInfo = (CallStartInfo)call.SendReceive(typeof(CallStartInfo));
			if (callInfo == null)
			{
				BwLog.LogWarningMiddleLevel(String.Format("Error Dialing phonenumber({0}) for user: {1}. Request: {2}. Response: {3}", callPhoneNumber, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
				return null;
			}
			return callInfo.callId;
		}
        public Boolean Talk(String userId, String callId)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				String.Format(talkUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			// The response is disposed when the block ends. Only 200 OK counts as success here,
			// unlike the recording and pickup methods, which also accept 201.
			using (HttpWebResponse response = call.SendReceive())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error answering(talk) call ({0}) for user: {1}. Request:{2}. Response:{3}.", callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        public Boolean Hold(String userId, String callId)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				String.Format(holdUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error putting call({0}) on hold for user: {1}. Request:{2}. Response:{3}.", callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Ends the call with DELETE. immediatelyDecline sets the decline query parameter.
        /// </summary>
        public Boolean Release(String userId, String callId, bool immediatelyDecline)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(
				connectInfo.HttpConnectConfig.ConnectString() +  string.Format(releaseUrlTemplate, userId, callId, (immediatelyDecline == true ? "true" : "false"), connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.DELETE,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error putting call({0}) on hold for user: {1}. Request:{2}. Response:{3}.", callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Moves the call to the destination without consultation. The destination is normalised to
        /// a tel: or sip: URI first.
        /// </summary>
        public Boolean BlindTranfer(String userId, String callId, String destinationPhoneNumber)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				string.Format(blindTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error executing blind trasfer to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.", destinationPhoneNumber, callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Chooses the template from the alternate address. With a null or empty address the call
        /// goes to the user's own mailbox, which the log records as "own". Otherwise the formatted
        /// address is added as a query parameter.
        /// </summary>
        public Boolean TransferToVoiceMail(String userId, String callId, string alternateVoiceMailAddress)
		{
			StringBuilder call = new StringBuilder(connectInfo.HttpConnectConfig.ConnectString());
			if (string.IsNullOrEmpty(alternateVoiceMailAddress) == true)
			{
				call.Append(string.Format(transferToVoiceMailUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl));
			}
			else
			{
				call.Append(string.Format(transferToOtherVoiceMailUrlTemplate, userId, callId, GetFormattetPhoneNumber(alternateVoiceMailAddress), connectInfo.BaseXsiActionUrl));
			}
			BroadWorksWebRequestR20 request = new BroadWorksWebRequestR20(call.ToString(), connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = request.SendReceive())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error transfering call ({0}) to voice mail ({1}) for user {2} . Request:{3}. Response:{4}.", callId, (String.IsNullOrEmpty(alternateVoiceMailAddress) == true) ? "own" : alternateVoiceMailAddress, userId, request.RequestString, request.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Joins callId with transferCallId, which is the user's other call and is given in the
        /// path.
        /// </summary>
        public Boolean ConsultTransfer(String userId, String callId, String transferCallId)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				string.Format(consultTransferUrlTemplate, userId, callId, transferCallId, connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error executing consult trasfer on call ({0}) to ({1}) for user {2} . Request:{3}. Response:{4}.", callId, transferCallId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Sends DTMF digits. '#' is escaped to %23, because a raw '#' would start the URL fragment
        /// and cut off the digits. For example, "12#" is sent as "12%23". A null dtmf is formatted
        /// as an empty value.
        /// </summary>
        public Boolean TransmitDtmf(String userId, String callId, String dtmf)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				String.Format(transmitDTMFUrlTemplate, userId, callId, dtmf != null ? dtmf.Replace("#", "%23") : dtmf, connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error executing transmit dtmf ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.", dtmf, callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Picks up a call ringing at the given address with POST. Either 200 OK or 201 Created
        /// counts as success.
        /// </summary>
        public Boolean DirectedCallPickup(String userId, String addressOfRinging)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				String.Format(directedCallPickupUrlTemplate, userId, GetFormattetPhoneNumber(addressOfRinging), connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (!(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created))
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error executing directed call pickup from address ({0}) to user {1} . Request:{2}. Response:{3}.", addressOfRinging, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Sends the same request as MuteTranfer2 but reports only success or failure, accepting
        /// 200 or 201.
        /// </summary>
        public Boolean MuteTranfer(String userId, String callId, String destinationPhoneNumber)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				string.Format(muteTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (!(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created))
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error executing mute trasfer to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.", destinationPhoneNumber, callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Sends the same mute transfer but returns the resulting call id and external tracking id.
        /// A response with no body gives an empty ErrorInfo. Nothing is logged on either failure
        /// path.
        /// </summary>
        public TransferCallResponse MuteTranfer2(String userId, String callId, String destinationPhoneNumber)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() +
				string.Format(muteTransferUrlTemplate, userId, callId, GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
			try
			{
				CallStartInfo callInfo = (CallStartInfo)call.SendReceive(typeof(CallStartInfo));
				if (callInfo != null)
				{
					return new TransferCallResponse() { CallId = callInfo.callId, ExternalTrackingId = callInfo.externalTrackingId };
				}
				return new TransferCallResponse() { Error = new ErrorInfo()};
			}
			catch (ZyWebException wex)
			{
				// When the request throws ZyWebException, its response is read as an HTTPMessage.
				// The body is decoded with the configured encoding into the error details.
				return new TransferCallResponse() { Error=Error.GetErrorInfo (((HTTPMessage)wex.Response).Body, connectInfo.Encoding)}; 
			}
		}


		/// <summary>
		/// Attaches client session info to the call. The text is placed into the URL without
		/// escaping.
		/// </summary>
		public Boolean SetClientSessionInfo(String userId, String callId, string clientSessionInfo)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + 
				string.Format(clientSessionInfoUrlTemplate, userId, callId, clientSessionInfo, connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (!(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created))
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error set client session info request to ({0}) on call ({1}) for user {2} . Request:{3}. Response:{4}.", clientSessionInfo, callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// The four recording methods differ only in their path template. Each one sends PUT and
        /// accepts 200 or 201.
        /// </summary>
        public Boolean StartCallRecording(String userId, String callId)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(
				connectInfo.HttpConnectConfig.ConnectString() +  string.Format(callRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (!(response.StatusCode == HttpStatusCode.OK||response.StatusCode==HttpStatusCode.Created))
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error starting call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.", callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Pauses an active recording on the call.
        /// </summary>
        public Boolean PauseCallRecording(String userId, String callId)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(
				connectInfo.HttpConnectConfig.ConnectString() +  String.Format(callPauseRecordUrlTemplate,userId, callId, connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (!(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created))
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error pausing call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.", callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Resumes a recording that was paused with PauseCallRecording.
        /// </summary>
        public Boolean ResumeCallRecording(String userId, String callId)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(
				connectInfo.HttpConnectConfig.ConnectString() +  String.Format(resumePauseRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl), 
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (!(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created))
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error resuming call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.", callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Ends recording on the call, with the same status handling as the other recording
        /// methods.
        /// </summary>
        public Boolean StopCallRecording(String userId, String callId)
		{
			BroadWorksWebRequestR20 call = new BroadWorksWebRequestR20(
                connectInfo.HttpConnectConfig.ConnectString() + String.Format(stopPauseRecordUrlTemplate, userId, callId, connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT,connectInfo.TenantId, true);
			using (HttpWebResponse response = call.SendReceive())
			{
				if (!(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created))
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error stopping call recording on call ({0}) for user {1} . Request:{2}. Response:{3}.", callId, userId, call.RequestString, call.ResponseString()), connectInfo.TenantId);
					return false;
				}
			}
			return true;
		}

    }
}
