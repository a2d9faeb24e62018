/*
 * Runs call-control actions against the server by wrapping each one in a CTI request and sending
 * it through the injected request handler. Every public action follows the same steps. It fills a
 * request-content object with an HTTP-style method, a URI template with the base action URL put
 * into {0}, a version string, a params object and the shared empty payload element. It serializes
 * that object with a "cti" namespace prefix into an XmlDocument, puts the root element into a
 * Request, and hands the Request to ProcessCtiRequest with a callback. The caller then blocks on a
 * ManualResetEvent for up to 30 seconds. Each private response handler turns the Response into the
 * method's result, logs failures with any ErrorInfo it can read, catches exceptions, and sets the
 * event in a finally block so the waiting caller wakes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Data;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Lib.Xml;
using System.Threading;
using System.Xml.Serialization;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using BroadWorksSchema.Release.R17_sp4;
using ErrorInfo = BroadWorksSchema.Release.R17_sp4.ErrorInfo;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI
{
  /// <summary>
  /// Holds no per-call state. Each action builds its own request, event and result local, and the
  /// only shared data are the fields set in the constructor plus the URI templates, which nothing
  /// in this class reassigns.
  /// </summary>
  public class CallControl : IBwCallControl2
  {
    #region Private Fields and Properties
    /// <summary>
    /// Used both to serialize outgoing request content and to deserialize every response payload,
    /// so requests and responses go through the same encoding taken from the connection config.
    /// </summary>
    private readonly System.Text.Encoding _encoding;
    /// <summary>
    /// The only channel to the server. Each action passes it a Request and a callback, and the
    /// callback receives the matching Response.
    /// </summary>
    private readonly IBwctiRequestHandler<Request, Response> _requestManager;
    /// <summary>
    /// Root element of a serialized EmptyPayload, built once in the constructor. The same
    /// XmlElement instance is assigned as the payload of every request content this class builds.
    /// </summary>
    private readonly XmlElement _emptyElement;
    /// <summary>
    /// Base action URL that string.Format puts into the {0} slot of every URI template below.
    /// </summary>
    private readonly string _actionUrl;
    #region template actions
    /// <summary>
    /// Each template has exactly one format item, {0}, which is filled with _actionUrl. The %name%
    /// tokens are not format items, so string.Format leaves them in the uri unchanged. For example,
    /// with a base URL "X" this template becomes
    /// "/X/v2.0/user/%subscriberid%/calls/%callid%/Record". Adding a literal brace to a template
    /// would break string.Format.
    /// </summary>
    private const string callRecordUrlTemplate = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/Record";
    private string retrieveCallIdInfoListUri = "/{0}/v2.0/user/%subscriberid%/calls";
    private string retrieveCallDetailsUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%";
    private string dialUri = "/{0}/v2.0/user/%subscriberid%/calls/new?%address%";
    private string talkUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/talk";
    private string holdUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/hold";
    private string releaseUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%?%decline%";
    private string blindTransferUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/blindtransfer?%address%";
    private string transferToVoiceMailUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/vmtransfer?%address%";
    /// <summary>
    /// Carries two call-id tokens, matching the two call IDs that ConsultTransfer passes in its
    /// params.
    /// </summary>
    private string consultTransferUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid1%/ConsultTransfer/%callid2%";
    private string transmitDTMFUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/TransmitDtmf?%PlayDTMF%";
    private string directedCallPickupUri = "/{0}/v2.0/user/%subscriberid%/calls/DirectedCallPickup?%address%&amp;%location%&amp;%locationAddress%";
    private string muteTransferUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/MuteTransfer?%address%";

    #endregion
    #endregion
    #region Constructor
    /// <summary>
    /// The base URL and encoding are read from the config before the empty payload is built,
    /// because the serialization below needs _encoding to be set already. If the serialized XML
    /// cannot be loaded, the constructor throws and no instance is created.
    /// </summary>
    internal CallControl(IBwctiRequestHandler<Request, Response> requestManager, BroadWorksConnectConfig connectConfig)
    {
      _actionUrl = connectConfig.BaseXsiActionUrl;
      _encoding = connectConfig.Encoding;
      _requestManager = requestManager;

      // Round-trips an EmptyPayload through the serializer and an XmlDocument to get an
      // XmlElement, the type each request content's payload member is given.
      EmptyPayload payload = new EmptyPayload();
      XmlDocument doc = new XmlDocument();
      doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(EmptyPayload), _encoding, true, true, null));
      _emptyElement = doc.DocumentElement;
    }
    #endregion
    #region Private Methods
    /// <summary>
    /// Normalizes a destination into a tel: or sip: URI string. Null or empty input is returned as
    /// is. Otherwise '+' is encoded, a value that already has a tel: or sip: prefix is kept, a
    /// value containing '@' gets "sip:" added, and anything else gets "tel:" added. For example,
    /// "+4612345" becomes "%2b4612345" and then "tel:%2b4612345".
    /// </summary>
    private string GetFormattetPhoneNumber(string inPhone)
    {
      if (string.IsNullOrEmpty(inPhone))
        return inPhone;

      // Runs before the prefix checks, so the encoding also applies to values that already have a
      // scheme. For example, "tel:+4612" becomes "tel:%2b4612".
      inPhone = inPhone.Replace("+", "%2b");

      if (inPhone.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
        return inPhone;

      // Unlike the tel: check above, this comparison is case-sensitive. An upper-case "SIP:"
      // prefix is therefore not recognized here and falls through to the '@' test.
      if (inPhone.StartsWith("sip:"))
        return inPhone;

      // If the destination number contains @ it's treated as SIP, otherwise TEL
      if (inPhone.Contains('@'))
        return "sip:" + inPhone;

      // Reached only when there is no recognized prefix and no '@'. For example, "5551234" becomes
      // "tel:5551234".
      return "tel:" + inPhone;
    }
    #endregion
    #region IBwctiAction casted to IBwCallControl2

    #region GetCalls
    /// <summary>
    /// Returns the user's current calls as CallData. The result is null when the server reports no
    /// call list, when the status is not 200/201, when the handler hits an exception, or when no
    /// response arrives within 30 seconds.
    /// </summary>
    public CallData GetCalls(string userId)
    {
      RetrieveCallIdInfoListRequest reqContent = new RetrieveCallIdInfoListRequest();
  
      reqContent.method = "GET";
      // Only {0} is replaced here; the %subscriberid% token stays in the uri string.
      reqContent.uri = string.Format(retrieveCallIdInfoListUri, _actionUrl);
      reqContent.version = "17.sp4";
      // The params object carries the user ID. Its concrete type is also listed in the extra-types
      // array passed to the serializer below, and the two must be kept in step if the params class
      // changes.
      reqContent.@params = new Data.Parameters.SubscriberIDParams(userId);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      // Maps the "cti" prefix to the CTI schema namespace so the serialized request uses that
      // prefix.
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(RetrieveCallIdInfoListRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.SubscriberIDParams) }));

      // Only the root element is sent; the XmlDocument itself is not kept.
      request.payload = doc.DocumentElement;

      // Starts unsignalled. The response handler's finally block is the only code that sets it.
      ManualResetEvent finished = new ManualResetEvent(false);
      CallData listOfCallEntries = null;

      // The anonymous delegate captures userId and the result local. The handler writes its out
      // parameter straight into that captured local, which is how the result gets back to this
      // thread.
      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        RetrieveCallIdInfoListResponseHandler(resp, userId, finished, out listOfCallEntries);
      });

      // Waits at most 30000 ms. On timeout the method returns the local's initial null. A callback
      // that runs later writes only into the captured local, which this call has already stopped
      // reading.
      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Retrive call list for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);

      return listOfCallEntries;
    }
    /// <summary>
    /// Converts the call-list response into CallData holding each call's ID, plus a conference
    /// entry listing the IDs of calls flagged as in conference.
    /// </summary>
    private void RetrieveCallIdInfoListResponseHandler(Response response, string userID, ManualResetEvent finished, out CallData listOfCallEntries)
    {
      // Assigned first so the out value is defined even if an exception is thrown before any other
      // assignment.
      listOfCallEntries = null;

      try
      {
        // Both 200 and 201 count as success for this read. Most action handlers below accept only
        // 200.
        if (response.statusCode == 200 || response.statusCode == 201)
        {
          // On success the payload is dereferenced without a null check. A success response with
          // no payload throws, the catch below logs it, and the result stays null.
          Calls call = (Calls)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(Calls), _encoding, null, null);
          // A response with no call element leaves the result null rather than returning an empty
          // CallData.
          if (call != null && call.call != null)
          {
            List<CallEntry> listCalls = new List<CallEntry>();
            List<string> conferenceCalls = new List<string>();

            // Created as soon as a call array exists. An empty array therefore yields a CallData
            // whose CallEntries and Conference are both left unset.
            listOfCallEntries = new CallData();

            for (int i = 0; i < call.call.Length; i++)
            {
              CallEntry newCall = new CallEntry();
              newCall.CallId = call.call[i].callId;

              listCalls.Add(newCall);
              // A call counts as in conference only when the flag is both marked as specified and
              // true. An unspecified flag is treated as not in conference.
              if (call.call[i].inConferenceSpecified && call.call[i].inConference)
                conferenceCalls.Add(call.call[i].callId);
            }

            // For example, three calls with only the second one in conference give three
            // CallEntries and a Conference whose CallIdList holds that single call ID.
            if (listCalls.Count > 0)
              listOfCallEntries.CallEntries = listCalls.ToArray();

            if (conferenceCalls.Count > 0)
            {
              listOfCallEntries.Conference = new Brivevan.Cs.Mod.Presence.BroadWorksPresence.ConferenceData();
              listOfCallEntries.Conference.CallIdList = conferenceCalls.ToArray();
            }
          }
        }
        else
        {
          // Error path: tries to read the payload as ErrorInfo so the log line can include the
          // server's error code and summary.
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          // Logs the detailed form when ErrorInfo was parsed, and the status and reason only
          // otherwise.
          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call list for user: {0}. ErrorCode: {1}. Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call list for user: {0}. ErrorCode: {1}. Reason: {2}", userID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        // The exception is logged and not rethrown. If it is thrown after CallData was created,
        // that partly filled object stays as the result.
        BwLog.LogExceptionMiddleLevel("Error processing cti retrieve user calls Response for user: " + userID, eee, null);
      }
      finally
      {
        // Always signals the waiting caller, whether the handler succeeded, failed or threw.
        finished.Set();
      }
    }
    #endregion
    #region CallDetails
    /// <summary>
    /// Returns one call's details as a CallEntry. The result is null on a non-200/201 status, on an
    /// exception, or when no response arrives within 30 seconds.
    /// </summary>
    public CallEntry GetCallDetails(string userId, string callId)
    {
      RetrieveCallDetailsRequest reqContent = new RetrieveCallDetailsRequest();

      reqContent.method = "GET";
      reqContent.uri = string.Format(retrieveCallDetailsUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.SubscriberIDCallIdParams(userId, callId);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(RetrieveCallDetailsRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.SubscriberIDCallIdParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      CallEntry callentry = null;
      
      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        RetrieveCallDetailsResponseHandler(resp, userId, callId, finished, out callentry);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Retrive call details for user {0} call {1}, did not return Response within 30 seconds. Ignoring any future Response.", userId, callId), null);

      return callentry;
    }
    /// <summary>
    /// Maps the deserialized Call into a CallEntry: redirection history, remote party, redirect
    /// target, state and timing fields. Optional elements become null, zero or false as described
    /// below.
    /// </summary>
    private void RetrieveCallDetailsResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out CallEntry callentry)
    {
      callentry = null;

      try
      {
        if (response.statusCode == 200 || response.statusCode == 201)
        {
          Call call = (Call)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(Call), _encoding, null, null);
          if (call != null)
          {
            RedirectionData[] redirectionData = null;
            // A missing or empty redirections array leaves redirectionData null rather than an
            // empty array.
            if (call.redirections != null && call.redirections.Length > 0)
            {
              redirectionData = new RedirectionData[call.redirections.Length];
              for (int i = 0; i < call.redirections.Length; i++)
              {
                PartyInformationData partyInformation = null;
                if (call.redirections[i].party != null)
                {
                  string name = call.redirections[i].party.name;
                  // A missing address gives a null phone number. The country code is 0 both when
                  // the address is missing and when it carries no specified country code.
                  string phoneNumber = call.redirections[i].party.address == null ? null : call.redirections[i].party.address.Value;
                  int countryCode = call.redirections[i].party.address == null ? 0 : call.redirections[i].party.address.countryCodeSpecified ? call.redirections[i].party.address.countryCode : 0;
                  string userId = call.redirections[i].party.userId;
                  // Privacy is true when the privacy element is present, whatever its content.
                  bool privacy = call.redirections[i].party.privacy != null;
                  // When callType is not specified, null is passed to GetCallType instead of the
                  // enum's default name.
                  string callType = PartyInformationData.GetCallType(call.redirections[i].party.callTypeSpecified ? call.redirections[i].party.callType.ToString() : null);

                  partyInformation = new PartyInformationData(name, phoneNumber, countryCode, userId, privacy, callType);
                }
                // The reason is converted to text unconditionally; it has no Specified flag here.
                string redirectionReason = RedirectionData.GetRedirectReason(call.redirections[i].reason.ToString());
                // When no counter is specified the count defaults to 1, not 0.
                int count = call.redirections[i].counterSpecified ? call.redirections[i].counter : 1;

                redirectionData[i] = new RedirectionData(partyInformation, redirectionReason, count);
              }
            }

            // Same party mapping as for each redirection entry, applied to the remote party; it
            // stays null when the element is absent.
            PartyInformationData remotePartyInformation = null;
            if (call.remoteParty != null)
            {
              string name = call.remoteParty.name;
              string phoneNumber = call.remoteParty.address == null ? null : call.remoteParty.address.Value;
              int countryCode = call.remoteParty.address == null ? 0 : call.remoteParty.address.countryCodeSpecified ? call.remoteParty.address.countryCode : 0;
              string userId = call.remoteParty.userId;
              bool privacy = call.remoteParty.privacy != null;
              string callType = PartyInformationData.GetCallType(call.remoteParty.callTypeSpecified ? call.remoteParty.callType.ToString() : null);

              remotePartyInformation = new PartyInformationData(name, phoneNumber, countryCode, userId, privacy, callType);
            }

            // Redirect target. It stays null when the call has no redirect element and uses the
            // same zero default for a missing country code.
            RedirectData redirect = null;
            if (call.redirect != null)
            {
              string phoneNumber = call.redirect.address == null ? null : call.redirect.address.Value;
              int countryCode = call.redirect.address == null ? 0 : call.redirect.address.countryCodeSpecified ? call.redirect.address.countryCode : 0;
              string reason = RedirectionData.GetRedirectReason(call.redirect.reason.ToString());
              string time = call.redirect.redirectTime;

              redirect = new RedirectData(phoneNumber, countryCode, reason, time);
            }

            // The enum values are passed by name to the CallEntry static helpers. A missing
            // releaseCause or an unspecified recallType is passed as null. allowAnswer and
            // diversionInhibited become true just when their elements are present.
            callentry = new CallEntry(call.callId,
                                      CallEntry.GetPersonality(call.personality.ToString()),
                                      CallEntry.GetCallState(call.state.ToString()),
                                      CallEntry.GetReleaseCause(call.releaseCause == null ? null : call.releaseCause.internalReleaseCause.ToString()),
                                      remotePartyInformation,
                                      redirectionData,
                                      redirect,
                                      call.allowAnswer != null,
                                      call.diversionInhibited != null,
                                      CallEntry.GetRecallType(call.recallTypeSpecified ? call.recallType.ToString() : null),
                                      call.startTime,
                                      call.answerTime,
                                      call.releaseTime,
                                      call.detachedTime);
          }
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call details for user: {0} call: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", userID, callID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call details for user: {0} call: {1}. ErrorCode: {2}. Reason: {3}", userID, callID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti retrieve call details Response for user: " + userID + " call: " + callID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region Dial
    /// <summary>
    /// Places a call from the user to the given number and returns the new call ID. The result is
    /// null on failure, on an exception, or on timeout.
    /// </summary>
    public string Dial(string userId, string callPhoneNumber)
    {
      // The normalized form is used both in the request and in the log messages, so the logs show,
      // for example, "tel:%2b..." rather than the caller's raw input.
      callPhoneNumber = GetFormattetPhoneNumber(callPhoneNumber);

      DialRequest reqContent = new DialRequest();

      reqContent.method = "POST";
      reqContent.uri = string.Format(dialUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.DialParams(userId, callPhoneNumber, null, null, null);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(DialRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.DialParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      string callID = null;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        DialResponseHandler(resp, userId, callPhoneNumber, finished, out callID);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Dial for user {0} to phonenumber {1}, did not return Response within 30 seconds. Ignoring any future Response.", userId, callPhoneNumber), null);

      return callID;
    }
    /// <summary>
    /// Reads the CallStartInfo from a 200/201 response and returns its callId as the new call's
    /// identifier.
    /// </summary>
    private void DialResponseHandler(Response response, string userID, string callPhoneNumber, ManualResetEvent finished, out string callID)
    {
      callID = null;

      try
      {
        if (response.statusCode == 200 || response.statusCode == 201)
        {
          // As in the other success paths, a null payload here throws, and the catch leaves callID
          // null.
          CallStartInfo callStartInfo = (CallStartInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallStartInfo), _encoding, null, null);
          if (callStartInfo != null)
          {
            callID = callStartInfo.callId;
          }
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error Dialing phonenumber({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callPhoneNumber, userID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error Dialing phonenumber({0}) for user: {1}. ErrorCode: {2}. Reason: {3}", callPhoneNumber, userID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti dial Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region Talk
    /// <summary>
    /// Sends a PUT for the talk action on a call. The result is true only when the server answers
    /// with status 200; a timeout returns false.
    /// </summary>
    public bool Talk(string userId, string callId)
    {
      TalkRequest reqContent = new TalkRequest();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(talkUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.SubscriberIDCallIdParams(userId, callId);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(TalkRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.SubscriberIDCallIdParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        TalkResponseHandler(resp, userId, callId, finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Activation (Talk) of call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), null);

      return success;
    }
    private void TalkResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        // Only 200 is treated as success here. A 201 falls into the error-logging branch and
        // yields false.
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error Activating (Talk) call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callID, userID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error Activating (Talk) call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}", callID, userID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti talk Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region Hold
    /// <summary>
    /// Sends a PUT for the hold action on a call. The result is true only on status 200; any other
    /// status, an exception or a timeout gives false.
    /// </summary>
    public bool Hold(string userId, string callId)
    {
      HoldRequest reqContent = new HoldRequest();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(holdUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.SubscriberIDCallIdParams(userId, callId);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(HoldRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.SubscriberIDCallIdParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        HoldResponseHandler(resp, userId, callId, finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Holding of call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), null);

      return success;
    }
    private void HoldResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error Holding call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callID, userID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error Holding call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}", callID, userID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti hold Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region Release
    /// <summary>
    /// Releases a call. immediatelyDecline goes into ReleaseParams, and the template carries a
    /// %decline% token for it. The result is true only on status 200.
    /// </summary>
    public bool Release(string userId, string callId, bool immediatelyDecline)
    {
      ReleaseRequest reqContent = new ReleaseRequest();

      // The method string is sent exactly as written, in this casing, unlike the upper-case verbs
      // used elsewhere.
      reqContent.method = "Delete";
      reqContent.uri = string.Format(releaseUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.ReleaseParams(userId, callId, immediatelyDecline);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(ReleaseRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.ReleaseParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        ReleaseResponseHandler(resp, userId, callId, finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Releasing of call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), null);

      return success;
    }
    private void ReleaseResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error Releasing call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callID, userID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error Releasing call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}", callID, userID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti release Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region BlindTranfer

    /// <summary>
    /// Blind-transfers a call to a destination, which is first normalized by
    /// GetFormattetPhoneNumber. The result is true only on status 200.
    /// </summary>
    public bool BlindTranfer(string userId, string callId, string destinationPhoneNumber)
    {
      destinationPhoneNumber = GetFormattetPhoneNumber(destinationPhoneNumber);

      BlindTransferRequest reqContent = new BlindTransferRequest();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(blindTransferUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.BlindTransferParams(userId, callId, destinationPhoneNumber);
      reqContent.payload = _emptyElement;
      
      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(BlindTransferRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.BlindTransferParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        BlindTransferResponseHandler(resp, userId, callId, destinationPhoneNumber, finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Blind transfer of call ({0}) for user {1} to {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, destinationPhoneNumber), null);

      return success;
    }
    private void BlindTransferResponseHandler(Response response, string userID, string callID, string destinationPhoneNumber, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, userID, destinationPhoneNumber, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}", callID, userID, destinationPhoneNumber, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti blind transfer Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region TransferToVoiceMail

    /// <summary>
    /// Transfers a call to voicemail, optionally to an alternate address. Null or empty addresses
    /// pass through the formatter unchanged; other values get a tel: or sip: prefix. The request
    /// reuses BlindTransferParams to carry the address.
    /// </summary>
    public bool TransferToVoiceMail(string userId, string callId, string alternateVoiceMailAddress)
    {
      alternateVoiceMailAddress = GetFormattetPhoneNumber(alternateVoiceMailAddress);

      TransferToVoiceMail reqContent = new TransferToVoiceMail();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(transferToVoiceMailUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.BlindTransferParams(userId, callId, alternateVoiceMailAddress);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(TransferToVoiceMail), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.BlindTransferParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        TransferToVoiceMailResponseHandler(resp, userId, callId, alternateVoiceMailAddress, finished, out success);
      });

      // The "to alternate address" part of the message is added only when an address was given.
      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Transfer to voicemail of call ({0}) for user {1}{2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "" : "to alternate address: " + alternateVoiceMailAddress), null);

      return success;
    }
    private void TransferToVoiceMailResponseHandler(Response response, string userID, string callID, string alternateVoiceMailAddress, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error Transfering call ({0}) to voicemail for user: {1}{2}. StatusCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, userID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "" : "to alternate address: " + alternateVoiceMailAddress, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error Transfering call ({0}) to voicemail for user: {1}{2}. StatusCode: {3}. Reason: {4}", callID, userID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "" : "to alternate address: " + alternateVoiceMailAddress, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti transfer to voicemail Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region ConsultTransfer

    /// <summary>
    /// Performs a consultative transfer between two existing calls identified by callId and
    /// transferCallId. Neither value is reformatted. The result is true only on status 200.
    /// </summary>
    public bool ConsultTransfer(string userId, string callId, string transferCallId)
    {
      ConsultativeTransferRequest reqContent = new ConsultativeTransferRequest();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(consultTransferUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.ConsultTransferParams(userId, callId, transferCallId);
      reqContent.payload = _emptyElement;
      
      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(ConsultativeTransferRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.ConsultTransferParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        ConsultTransferResponseHandler(resp, userId, callId, transferCallId, finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Consult transfer of call ({0}) to ({1}) for user {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, transferCallId, userId), null);

      return success;
    }
    private void ConsultTransferResponseHandler(Response response, string userID, string callID, string transferCallID, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error Consult transfering call ({0}) to ({1}) for user: {2}. StatusCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, transferCallID, userID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error Consult transfering call ({0}) to ({1}) for user: {2}. StatusCode: {3}. Reason: {4}", callID, transferCallID, userID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti consult transfer Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region TransmitDTMF

    /// <summary>
    /// Sends the DTMF string to a call exactly as given; unlike the transfer destinations, it is
    /// not run through the phone-number formatter. The result is true only on status 200.
    /// </summary>
    public bool TransmitDtmf(string userId, string callId, string dtmf)
    {
      TransmitDTMFRequest reqContent = new TransmitDTMFRequest();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(transmitDTMFUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.TransmitDTMFParams(userId, callId, dtmf);
      reqContent.payload = _emptyElement;
      
      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(TransmitDTMFRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.TransmitDTMFParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        TransmitDTMFResponseHandler(resp, userId, callId, dtmf, finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Transmit DTMF ({0}) to call ({1}) for user {2}, did not return Response within 30 seconds. Ignoring any future Response.", dtmf, callId, userId), null);

      return success;
    }
    private void TransmitDTMFResponseHandler(Response response, string userID, string callID, string dtmf, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error transmiting DTMF ({0}) to call ({1}) for user: {2}. StatusCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", dtmf, callID, userID, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error transmiting DTMF ({0}) to call ({1}) for user: {2}. StatusCode: {3}. Reason: {4}", dtmf, callID, userID, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti transmit dtmf Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    #region DirectedCallPickup

    /// <summary>
    /// Picks up a call ringing at addressOfRinging. The address is passed as given, without the
    /// tel:/sip: normalization used for dialing, and the result is true only on status 200.
    /// </summary>
    public bool DirectedCallPickup(string userId, string addressOfRinging)
    {
      DirectedCallPickupRequest reqContent = new DirectedCallPickupRequest();

      reqContent.method = "POST";
      reqContent.uri = string.Format(directedCallPickupUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.DirectedCallPickupParams(userId, addressOfRinging);
      reqContent.payload = _emptyElement;
      
      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(DirectedCallPickupRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.DirectedCallPickupParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        DirectedCallPickupResponseHandler(resp, userId, addressOfRinging, finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Directed Call Pickup for user {0} from address: {1}, did not return Response within 30 seconds. Ignoring any future Response.", userId, addressOfRinging), null);

      return success;
    }
    private void DirectedCallPickupResponseHandler(Response response, string userID, string addressOfRinging, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error executing directed call pickup for user: {0} from address: {1}. StatusCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", userID, addressOfRinging, response.statusCode.ToString(), response.reason, errorInfo.errorCode.ToString(), errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error executing directed call pickup for user: {0} from address: {1}. StatusCode: {2}. Reason: {3}", userID, addressOfRinging, response.statusCode.ToString(), response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti directed call pickup Response for user: " + userID, eee, null);
      }
      finally
      {
        finished.Set();
      }
    }
    #endregion
    
    #region MuteTransfer
    /// <summary>
    /// Mute-transfers a call and reduces the handler's TransferCallResponse to a bool.
    /// </summary>
    public bool MuteTranfer(string userId, string callId, string destinationPhoneNumber)
    {
      destinationPhoneNumber = GetFormattetPhoneNumber(destinationPhoneNumber);

      MuteTransferRequest reqContent = new MuteTransferRequest();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(muteTransferUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.BlindTransferParams(userId, callId, destinationPhoneNumber);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(MuteTransferRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.BlindTransferParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      TransferCallResponse callData = null;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        callData = MuteTransferResponseHandler(resp, userId, callId, destinationPhoneNumber, finished);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Mute transfer of call ({0}) for user {1} to {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, destinationPhoneNumber), null);

      // True needs a non-null response with a non-empty CallId and no Error. For example, a
      // timeout leaves callData null and gives false, and an error response carries an Error and
      // also gives false.
      if (callData == null || string.IsNullOrEmpty(callData.CallId) || callData.Error != null)
        return false;

      return true;
    }
    /// <summary>
    /// Same request as MuteTranfer, but returns the full TransferCallResponse so callers can read
    /// CallId, ExternalTrackingId or Error.
    /// </summary>
    public TransferCallResponse MuteTranfer2(string userId, string callId, string destinationPhoneNumber)
    {
      destinationPhoneNumber = GetFormattetPhoneNumber(destinationPhoneNumber);

      MuteTransferRequest reqContent = new MuteTransferRequest();

      reqContent.method = "PUT";
      reqContent.uri = string.Format(muteTransferUri, _actionUrl);
      reqContent.version = "17.sp4";
      reqContent.@params = new Data.Parameters.BlindTransferParams(userId, callId, destinationPhoneNumber);
      reqContent.payload = _emptyElement;

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(MuteTransferRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.BlindTransferParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      TransferCallResponse callData = null;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        callData = MuteTransferResponseHandler(resp, userId, callId, destinationPhoneNumber, finished);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Mute transfer of call ({0}) for user {1} to {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, destinationPhoneNumber), null);

      // Null when no response arrived within the wait. Otherwise it is the object returned by the
      // handler, which is never null when the handler completes.
      return callData;
    }
    /// <summary>
    /// Returns its result as a value instead of through an out parameter. It builds a
    /// TransferCallResponse with the new call ID and tracking ID on success, or with an Error
    /// otherwise, and the callback stores it in the caller's captured local.
    /// </summary>
    private TransferCallResponse MuteTransferResponseHandler(Response response, string userID, string callID, string destinationPhoneNumber, ManualResetEvent finished)
    {
      try
      {
        if (response.statusCode == 200)
        {
          // Success
          CallStartInfo callStartInfo = (CallStartInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallStartInfo), _encoding, null, null);
          // A 200 whose payload yields no CallStartInfo does not return here. It continues into
          // the error path below and is reported as an error.
          if (callStartInfo != null)
          {
            return new TransferCallResponse()
            {
              CallId = callStartInfo.callId,
              ExternalTrackingId = callStartInfo.externalTrackingId
            };
          }
        }
        // Reached for every non-200 status and for the 200 case above. ErrorInfo stays null when
        // there is no payload or it cannot be read as ErrorInfo.
        ErrorInfo errorInfo = null;
        if (response.payload != null)
        {
          errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
        }

        if (errorInfo != null)
          BwLog.LogWarningMiddleLevel(string.Format("Error Mute Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, userID, destinationPhoneNumber, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
        else
          BwLog.LogWarningMiddleLevel(string.Format("Error Mute Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}", callID, userID, destinationPhoneNumber, response.statusCode, response.reason), null);

        // errorInfo may be null here, so Error.GetErrorInfo receives null in that case, just as in
        // the exception path.
        return new TransferCallResponse()
        {
          Error = Error.GetErrorInfo(errorInfo)
        };
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti mute transfer Response for user: " + userID, eee, null);

        // On an exception the error is logged and an Error built from null is returned, so
        // MuteTranfer reports false rather than letting the exception reach the request handler.
        return new TransferCallResponse()
        {
          Error = Error.GetErrorInfo(null)
        };
      }
      finally
      {
        // Signals the waiting caller on every path, including both return statements and the
        // exception path.
        finished.Set();
      }
    }

    #endregion

    #region Call Recording

    /// <summary>
    /// Starts recording on a call through the Record template. Unlike the other actions, it sends
    /// version "20.0" and uses the const template. The result is true only on status 200.
    /// </summary>
    public bool StartCallRecording(string userId, string callId)
    {
      RecordRequest reqContent = new RecordRequest
      {
        method = "PUT",
        uri = string.Format(callRecordUrlTemplate, _actionUrl),
        version = "20.0",
        @params = new Brivevan.Cs.Mod.BroadWorks.Data.Parameters.SubscriberIDCallIdParams(userId, callId),
        payload = _emptyElement
      };

      Request request = new Request();

      XmlDocument doc = new XmlDocument();
      XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
      namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
      doc.LoadXml(SerializeManager.SerializeObject(reqContent, typeof(RecordRequest), _encoding, true, namespaces, new Type[] { typeof(Data.Parameters.SubscriberIDCallIdParams) }));

      request.payload = doc.DocumentElement;

      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
      {
        // The "starting" label is passed through only so the handler's log lines name the
        // operation.
        CallRecordingResponseHandler(resp, userId, callId, "starting", finished, out success);
      });

      if (!finished.WaitOne(30000))
        BwLog.LogWarningMiddleLevel(string.Format("Starting Call recording on call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), null);

      return success;
    }

    /// <summary>
    /// Shared handler for recording responses. The type argument is used only as a verb in the log
    /// text, and status 200 is the only success.
    /// </summary>
    private void CallRecordingResponseHandler(Response response, string userID, string callID, string type, ManualResetEvent finished, out bool success)
    {
      success = false;

      try
      {
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorInfo = null;
          if (response.payload != null)
          {
            errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
          }

          if (errorInfo != null)
            BwLog.LogWarningMiddleLevel(string.Format("Error {0} call recoreding for user: {1} on call {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", type, userID, callID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
          else
            BwLog.LogWarningMiddleLevel(string.Format("Error {0} call recoreding for user: {1} on call {2}. ErrorCode: {3}. Reason: {4}", type, userID, callID, response.statusCode, response.reason), null);
        }
      }
      catch (Exception eee)
      {
        BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} call recording Response for user: {1} on call {2}", type, userID, callID), eee, null);
      }
      finally
      {
        finished.Set();
      }
    }

    #endregion

    #endregion
  }
}
