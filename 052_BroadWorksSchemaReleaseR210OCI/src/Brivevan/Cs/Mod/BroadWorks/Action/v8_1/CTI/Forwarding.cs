/*
 * Reads, turns on and turns off three call forwarding services for one subscriber (always, busy
 * and no answer) by sending CTI requests through a shared request handler and blocking until a
 * reply arrives; a fourth service, not reachable, is passed straight to an HTTP-based forwarding
 * object. Every CTI call follows the same path: build an inner request with subscriber parameters,
 * method, URI and version, serialize the service body into it as XML, wrap that in an outer
 * Request, and hand it to the handler with a callback. The callback is a private response handler
 * that fills a result variable captured by the calling method and then signals a ManualResetEvent.
 * The calling method waits up to 30 seconds on that event, logs a warning on timeout, and returns
 * whatever the result variable holds at that point.
 */
using System;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using BroadWorksSchema.Release.R17_sp4;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Event;
using BwPresence = Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Request = BroadWorksSchema.Release.R17_sp4.Request;
using Response = BroadWorksSchema.Release.R17_sp4.Response;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI
{
  /// <summary>
  /// Implements both forwarding interfaces. Every public method is synchronous from the caller's
  /// view even though the request handler answers through a callback, so a caller's thread can be
  /// held for up to 30 seconds per call.
  /// </summary>
  public class Forwarding: IBwForwarding2, IBwForwarding
  {
    #region Class Members

    /// <summary>
    /// Encoding to be used.
    /// </summary>
    private readonly System.Text.Encoding _encoding;
    /// <summary>
    /// Sends each wrapped Request and later invokes the supplied callback with the Response; the
    /// callback's second argument is not used by any handler here.
    /// </summary>
    private readonly IBwctiRequestHandler<Request, Response> _requestManager;
    /// <summary>
    /// Created in the constructor from the same connection configuration; only the not-reachable
    /// methods use it.
    /// </summary>
    private readonly Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP.Forwarding _httpCallForwarding;
    /// <summary>
    /// Inserted into the {0} slot of each URI template below.
    /// </summary>
    private readonly string _actionUrl;
    /// <summary>
    /// URI templates: String.Format fills only {0} with _actionUrl, so the %subscriberid% token is
    /// sent as written, next to the subscriber ID carried separately in the request parameters. For
    /// example, with _actionUrl "xsi" the always template becomes
    /// "/xsi/v2.0/user/%subscriberid%/services/CallForwardingAlways".
    /// </summary>
    private readonly string callForwardingAlwaysUri = "/{0}/v2.0/user/%subscriberid%/services/CallForwardingAlways";
    private readonly string callForwardingBusyUri = "/{0}/v2.0/user/%subscriberid%/services/CallForwardingBusy";
    private readonly string callForwardingNoAnswerUri = "/{0}/v2.0/user/%subscriberid%/services/CallForwardingNoAnswer";
    #endregion Class Members

    #region Constructor

    /// <summary>
    /// Internal, so instances are built inside this assembly with a request handler already set up.
    /// The configuration supplies the URL base and the encoding used for every serialize and
    /// deserialize call in this class.
    /// </summary>
    internal Forwarding(IBwctiRequestHandler<Request, Response> requestManager, Com.BroadWorksConnectConfig connectConfig)
    {
      _actionUrl = connectConfig.BaseXsiActionUrl;
      _encoding = connectConfig.Encoding;
      _requestManager = requestManager;
      _httpCallForwarding = new HTTP.Forwarding(connectConfig);
    }

    #endregion
    /// <summary>
    /// Returns the always-forwarding settings read from the server, or null if the reply is not a
    /// 200, cannot be parsed, or does not arrive within 30 seconds.
    /// </summary>
    public BwPresence.CallForwardingAlways GetCallForwardingAlways(String userId)
    {
      // Inner request: the subscriber ID travels as parameters, while method, URI and version say
      // which service operation the server should run.
      GetCallForwardingAlwaysRequest callForwardingAlwaysMessage = new GetCallForwardingAlwaysRequest();
      callForwardingAlwaysMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingAlwaysMessage.method = "GET";
      callForwardingAlwaysMessage.uri = String.Format(callForwardingAlwaysUri, _actionUrl);
      callForwardingAlwaysMessage.version = "17.sp4";
      // A GET carries no service body, so an EmptyPayload is serialized in its place to give the
      // payload field an element.
      EmptyPayload payload = new EmptyPayload();
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      // Only the xsi prefix is registered at this point, so the inner body is written without the
      // cti prefix.
      xmldoc.LoadXml(SerializeManager.SerializeObject(payload, typeof(EmptyPayload), _encoding, true, xsn));
      callForwardingAlwaysMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      // Adding cti after the first serialization means only the outer document declares both
      // prefixes. The same XmlDocument is reused: LoadXml replaces its content with the serialized
      // request.
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      // The extra type array tells the serializer about SubscriberIDParams, the concrete type held
      // in @params, so it can be written.
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingAlwaysMessage, typeof(GetCallForwardingAlwaysRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      // Starts unsignaled; the response handler sets it in its finally block whatever happens.
      ManualResetEvent finished = new ManualResetEvent(false);
      // Captured by the lambda below; the handler writes to it through ref, and this method reads
      // it after the wait.
      BwPresence.CallForwardingAlways cfa = null;

      // The lambda binds userId, the event and a reference to cfa into the private handler. If
      // ProcessCtiRequest itself throws, the exception leaves this method before any wait.
      _requestManager.ProcessCtiRequest(request,
        (resp, req) => GetCallForwardingAlwaysResponseHandler(resp, userId, finished, ref cfa));

      // Waits at most 30000 ms. On timeout the current value of cfa is returned, normally still
      // null; a reply that comes later may still run the handler, but nothing reads its result.
      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Get CallForwardingAlways for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return cfa;
    }

    /// <summary>
    /// Runs on whatever thread the request handler uses for callbacks. It resets the result to null
    /// first so that any non-200 or failed reply yields null.
    /// </summary>
    private void GetCallForwardingAlwaysResponseHandler(Response response, String userID, ManualResetEvent finished, ref BwPresence.CallForwardingAlways cfa)
    {
      cfa = null;
      try
      {
        if (response.statusCode == 200)
        {
          // A 200 reply is expected to carry a payload; if it is missing, the null access throws,
          // the catch logs it, and cfa stays null.
          CallForwardingAlways responseXml = (CallForwardingAlways)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallForwardingAlways), _encoding);
          // Optional fields fall back to defaults: an unspecified active or ringSplash becomes
          // false and a missing forward number becomes an empty string. The level is always User
          // here.
          cfa = new BwPresence.CallForwardingAlways(responseXml.activeSpecified ? responseXml.active : false,
            responseXml.forwardToPhoneNumber != null ? responseXml.forwardToPhoneNumber.Value : "",
            BwPresence.BroadWorksPresenceData.ForwardingLevel.User,
            responseXml.ringSplashSpecified ? responseXml.ringSplash : false);
        }
        else
        {
          // On any other status the payload, if present, is read as an ErrorInfo so its code and
          // summary can be added to the warning; without a payload only status and reason are
          // logged.
          ErrorInfo errorMessage = null;
          if (response.payload != null)
          {
            errorMessage = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
          }
          if (errorMessage != null)
          {
            BwLog.LogWarningMiddleLevel(String.Format("Error getting CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
            userID, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
          }
          else
          {
            BwLog.LogWarningMiddleLevel(String.Format("Error getting CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}",
            userID, response.statusCode.ToString(), response.reason), null);
          }
        }
      }
      catch (Exception e)
      {
        // Catching everything keeps a bad reply from escaping into the request handler's callback
        // thread; cfa keeps the value it had when the exception was thrown.
        BwLog.LogExceptionMiddleLevel("Error processing get forwarding Response for user: " + userID, e);
      }
      finally
      {
        // Must always run: without it the caller would block the full 30 seconds even after a
        // reply.
        finished.Set();
      }
    }

    /// <summary>
    /// Turns always-forwarding on to forwardNumber with the given ring splash flag; returns true
    /// only when the server answers 200 within 30 seconds.
    /// </summary>
    public bool SetCallForwardingAlways(String userId, string forwardNumber, bool ringSplash)
    {
      ModifyCallForwardingAlwaysRequest callForwardingAlwaysMessage = new ModifyCallForwardingAlwaysRequest();
      callForwardingAlwaysMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingAlwaysMessage.method = "PUT";
      callForwardingAlwaysMessage.uri = String.Format(callForwardingAlwaysUri, _actionUrl);
      callForwardingAlwaysMessage.version = "17.sp4";
      // Body sent with the PUT: active is forced to true and each Specified flag is set so that
      // XmlSerializer writes the matching value.
      CallForwardingAlways cfa = new CallForwardingAlways();
      cfa.active = true;
      cfa.activeSpecified = true;
      cfa.forwardToPhoneNumber = new BroadWorksSchema.Release.R17_sp4.Address();
      cfa.forwardToPhoneNumber.Value = forwardNumber;
      cfa.ringSplash = ringSplash;
      cfa.ringSplashSpecified = true;
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(cfa, typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingAlways), _encoding, true, xsn));
      callForwardingAlwaysMessage.payload = xmldoc.DocumentElement;

      // Wrapped the same way as the GET requests; only the request type and its body differ.
      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingAlwaysMessage, typeof(ModifyCallForwardingAlwaysRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      // cfa is passed on so the handler can tell a set from a cancel when it logs a failure.
      _requestManager.ProcessCtiRequest(request,
        (resp, req) => CallForwardingAlwaysResponseHandler(resp, userId, cfa,  finished, ref success));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Set CallForwardingAlways for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      // False when the reply was an error, when handling threw, or when the wait timed out.
      return success;
    }

    /// <summary>
    /// Turns always-forwarding off by sending the same PUT with active false; returns true only on
    /// a 200 reply within 30 seconds.
    /// </summary>
    public bool CancelCallForwardingAlways(String userId)
    {
      ModifyCallForwardingAlwaysRequest callForwardingAlwaysMessage = new ModifyCallForwardingAlwaysRequest();
      callForwardingAlwaysMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingAlwaysMessage.method = "PUT";
      callForwardingAlwaysMessage.uri = String.Format(callForwardingAlwaysUri, _actionUrl);
      callForwardingAlwaysMessage.version = "17.sp4";
      CallForwardingAlways cfa = new CallForwardingAlways();
      cfa.active = false;
      cfa.activeSpecified = true;
      // No forward number is sent, and ringSplashSpecified is never set here, unlike in
      // SetCallForwardingAlways.
      cfa.forwardToPhoneNumber = null;
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(cfa, typeof(CallForwardingAlways), _encoding, true, xsn));
      callForwardingAlwaysMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingAlwaysMessage, typeof(ModifyCallForwardingAlwaysRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request,
        (resp, req) => CallForwardingAlwaysResponseHandler(resp, userId, cfa, finished, ref success));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Cancel CallForwardingAlways for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return success;
    }

    /// <summary>
    /// Shared by SetCallForwardingAlways and CancelCallForwardingAlways; the cfa body they sent
    /// decides only the wording of the failure log, not the result.
    /// </summary>
    private void CallForwardingAlwaysResponseHandler(Response response, String userID, CallForwardingAlways cfa, ManualResetEvent finished, ref bool success)
    {
      // Reset so that anything short of a 200 reply leaves the caller with false.
      success = false;
      try
      {
        // Only status 200 counts as success; the reply body is not read on success.
        if (response.statusCode == 200)
        {
          success = true;
        }
        else
        {
          ErrorInfo errorMessage = null;
          if (response.payload != null)
          {
            errorMessage = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
          }
          // Set requests always have activeSpecified and active true, cancel requests have active
          // false, so this picks the "setting" or "canceling" message. For example, a cancel
          // answered with 404 logs "Error canceling CallForwardingAlways".
          if (cfa.activeSpecified && cfa.active)
          {
            if (errorMessage != null)
            {
              // The ring splash value is shown only when it was sent; otherwise the text "False"
              // is logged.
              BwLog.LogWarningMiddleLevel(String.Format("Error setting CallForwardingAlways for user {0} to number {1} (ringSplash: {2}). ErrorCode: {3}, Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
              userID, cfa.forwardToPhoneNumber, cfa.ringSplashSpecified ? cfa.ringSplash.ToString() : false.ToString(), response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
            }
            else
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error setting CallForwardingAlways for user {0} to number {1} (ringSplash: {2}). ErrorCode: {3}, Reason: {4}",
              userID, cfa.forwardToPhoneNumber, cfa.ringSplashSpecified ? cfa.ringSplash.ToString() : false.ToString(), response.statusCode.ToString(), response.reason), null);
            }
          }
          else
          {
            if (errorMessage != null)
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error canceling CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                      userID, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
            }
            else
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error canceling CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}",
                      userID, response.statusCode.ToString(), response.reason), null);
            }
          }
        }
      }
      catch (Exception e)
      {
        // Logged as an exception; success stays false unless the 200 branch had already set it.
        BwLog.LogExceptionMiddleLevel("Error processing cti forwarding Response for user: " + userID, e);
      }
      finally
      {
        // Releases the waiting Set or Cancel call in every path, including after an exception.
        finished.Set();
      }
    }

    /// <summary>
    /// Same flow as GetCallForwardingAlways, for the busy service; returns null on any error reply,
    /// failed parse or timeout.
    /// </summary>
    public BwPresence.CallForwardingBusy GetCallForwardingBusy(String userId)
    {
      GetCallForwardingBusyRequest callForwardingMessage = new GetCallForwardingBusyRequest();
      callForwardingMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingMessage.method = "GET";
      callForwardingMessage.uri = String.Format(callForwardingBusyUri, _actionUrl);
      callForwardingMessage.version = "17.sp4";
      EmptyPayload payload = new EmptyPayload();
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(payload, typeof(EmptyPayload), _encoding, true, xsn));
      callForwardingMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingMessage, typeof(GetCallForwardingBusyRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      // Captured result, written by the handler through ref and read after the wait.
      BwPresence.CallForwardingBusy cfb = null;

      _requestManager.ProcessCtiRequest(request,
        (resp, req) => GetCallForwardingBusyResponseHandler(resp, userId, finished, ref cfb));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Get CallForwardingBusy for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return cfb;
    }

    /// <summary>
    /// Same rules as the always handler: null first, filled only from a 200 reply with a payload.
    /// </summary>
    private void GetCallForwardingBusyResponseHandler(Response response, String userID, ManualResetEvent finished, ref BwPresence.CallForwardingBusy cfb)
    {
      cfb = null;
      try
      {
        if (response.statusCode == 200)
        {
          CallForwardingBusy responseXml = (CallForwardingBusy)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallForwardingBusy), _encoding);
          // The busy result has only two fields: unspecified active becomes false and a missing
          // number an empty string; no level or ring splash is read.
          cfb = new BwPresence.CallForwardingBusy(responseXml.activeSpecified ? responseXml.active : false,
            responseXml.forwardToPhoneNumber != null ? responseXml.forwardToPhoneNumber.Value : "");
        }
        else
        {
          ErrorInfo errorMessage = null;
          if (response.payload != null)
          {
            errorMessage = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
          }
          if (errorMessage != null)
          {
            BwLog.LogWarningMiddleLevel(String.Format("Error getting CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
            userID, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
          }
          else
          {
            BwLog.LogWarningMiddleLevel(String.Format("Error getting CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}",
            userID, response.statusCode.ToString(), response.reason), null);
          }
        }
      }
      catch (Exception e)
      {
        // Any exception, including a missing payload on a 200 reply, ends here and leaves cfb
        // null.
        BwLog.LogExceptionMiddleLevel("Error processing get CallForwardingBusy Response for user: " + userID, e);
      }
      finally
      {
        finished.Set();
      }
    }

    /// <summary>
    /// Turns busy forwarding on to forwardNumber; no ring splash is sent for this service. Returns
    /// true only on a 200 reply within 30 seconds.
    /// </summary>
    public bool SetCallForwardingBusy(String userId, string forwardNumber)
    {
      ModifyCallForwardingBusyRequest callForwardingMessage = new ModifyCallForwardingBusyRequest();
      callForwardingMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingMessage.method = "PUT";
      callForwardingMessage.uri = String.Format(callForwardingBusyUri, _actionUrl);
      callForwardingMessage.version = "17.sp4";
      CallForwardingBusy cfb = new CallForwardingBusy();
      cfb.active = true;
      cfb.activeSpecified = true;
      cfb.forwardToPhoneNumber = new BroadWorksSchema.Release.R17_sp4.Address();
      cfb.forwardToPhoneNumber.Value = forwardNumber;
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(cfb, typeof(CallForwardingBusy), _encoding, true, xsn));
      callForwardingMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingMessage, typeof(ModifyCallForwardingBusyRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request,
        (resp, req) => CallForwardingBusyResponseHandler(resp, userId, cfb, finished, ref success));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Set CallForwardingBusy for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return success;
    }

    /// <summary>
    /// Used by both SetCallForwardingBusy and CancelCallForwardingBusy; success depends only on
    /// status 200, and cfb only picks the log wording.
    /// </summary>
    private void CallForwardingBusyResponseHandler(Response response, String userID, CallForwardingBusy cfb, ManualResetEvent finished, ref bool success)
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
          ErrorInfo errorMessage = null;
          if (response.payload != null)
          {
            errorMessage = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
          }
          // Active true means the call was a set, so the failure log names the target number;
          // otherwise it reports a cancel.
          if (cfb.activeSpecified && cfb.active)
          {
            if (errorMessage != null)
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error setting CallForwardingBusy for user {0} to number {1}. ErrorCode: {2}, Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
              userID, cfb.forwardToPhoneNumber, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
            }
            else
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error setting CallForwardingBusy for user {0} to number {1}. ErrorCode: {2}, Reason: {3}",
              userID, cfb.forwardToPhoneNumber, response.statusCode.ToString(), response.reason), null);
            }
          }
          else
          {
            if (errorMessage != null)
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error canceling CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
              userID, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
            }
            else
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error canceling CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}",
              userID, response.statusCode.ToString(), response.reason), null);
            }
          }
        }
      }
      catch (Exception e)
      {
        // Swallowed after logging so the finally block still releases the waiting caller.
        BwLog.LogExceptionMiddleLevel("Error processing cti CallForwardingBusy Response for user: " + userID, e);
      }
      finally
      {
        finished.Set();
      }
    }

    /// <summary>
    /// Turns busy forwarding off with a PUT whose body has active false and no number; returns true
    /// only on a 200 reply within 30 seconds.
    /// </summary>
    public bool CancelCallForwardingBusy(String userId)
    {
      ModifyCallForwardingBusyRequest callForwardingMessage = new ModifyCallForwardingBusyRequest();
      callForwardingMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingMessage.method = "PUT";
      callForwardingMessage.uri = String.Format(callForwardingBusyUri, _actionUrl);
      callForwardingMessage.version = "17.sp4";
      CallForwardingBusy cfb = new CallForwardingBusy();
      cfb.active = false;
      cfb.activeSpecified = true;
      cfb.forwardToPhoneNumber = null;
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(cfb, typeof(CallForwardingBusy), _encoding, true, xsn));
      callForwardingMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingMessage, typeof(ModifyCallForwardingBusyRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request,
        (resp, req) => CallForwardingBusyResponseHandler(resp, userId, cfb, finished, ref success));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Cancel CallForwardingBusy for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return success;
    }

    /// <summary>
    /// Reads the no-answer settings, including the ring count, or returns null on an error reply,
    /// failed parse or timeout.
    /// </summary>
    public BwPresence.CallForwardingNoAnswer GetCallForwardingNoAnswer(String userId)
    {
      GetCallForwardingNoAnswerRequest callForwardingMessage = new GetCallForwardingNoAnswerRequest();
      callForwardingMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingMessage.method = "GET";
      callForwardingMessage.uri = String.Format(callForwardingNoAnswerUri, _actionUrl);
      callForwardingMessage.version = "17.sp4";
      EmptyPayload payload = new EmptyPayload();
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(payload, typeof(EmptyPayload), _encoding, true, xsn));
      callForwardingMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingMessage, typeof(GetCallForwardingNoAnswerRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      BwPresence.CallForwardingNoAnswer cfna = null;

      _requestManager.ProcessCtiRequest(request,
        (resp, req) => GetCallForwardingNoAnswerResponseHandler(resp, userId, finished, ref cfna));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Get CallForwardingNoAnswer for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return cfna;
    }

    /// <summary>
    /// Fills cfna only from a 200 reply; every other path leaves it null.
    /// </summary>
    private void GetCallForwardingNoAnswerResponseHandler(Response response, String userID, ManualResetEvent finished, ref BwPresence.CallForwardingNoAnswer cfna)
    {
      cfna = null;
      try
      {
        if (response.statusCode == 200)
        {
          CallForwardingNoAnswer responseXml = (CallForwardingNoAnswer)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallForwardingNoAnswer), _encoding);
          // An unspecified ring count becomes 0 and an unspecified active becomes false. For
          // example, a reply with active true, a number and no numberOfRings yields (true, number,
          // 0).
          cfna = new BwPresence.CallForwardingNoAnswer(responseXml.activeSpecified ? responseXml.active : false,
            responseXml.forwardToPhoneNumber != null ? responseXml.forwardToPhoneNumber.Value : "",
            responseXml.numberOfRingsSpecified ? responseXml.numberOfRings : 0);
        }
        else
        {
          ErrorInfo errorMessage = null;
          if (response.payload != null)
          {
            errorMessage = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
          }
          if (errorMessage != null)
          {
            BwLog.LogWarningMiddleLevel(String.Format("Error getting CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
            userID, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
          }
          else
          {
            BwLog.LogWarningMiddleLevel(String.Format("Error getting CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}",
            userID, response.statusCode.ToString(), response.reason), null);
          }
        }
      }
      catch (Exception e)
      {
        BwLog.LogExceptionMiddleLevel("Error processing get CallForwardingNoAnswer Response for user: " + userID, e);
      }
      finally
      {
        finished.Set();
      }
    }

    /// <summary>
    /// Turns no-answer forwarding on to forwardNumber after numberOfRingsBeforeForward rings; the
    /// count is sent as given, with no range check in this method.
    /// </summary>
    public bool SetCallForwardingNoAnswer(String userId, string forwardNumber, int numberOfRingsBeforeForward)
    {
      ModifyCallForwardingNoAnswerRequest callForwardingMessage = new ModifyCallForwardingNoAnswerRequest();
      callForwardingMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingMessage.method = "PUT";
      callForwardingMessage.uri = String.Format(callForwardingNoAnswerUri, _actionUrl);
      callForwardingMessage.version = "17.sp4";
      CallForwardingNoAnswer cfna = new CallForwardingNoAnswer();
      cfna.active = true;
      cfna.activeSpecified = true;
      cfna.forwardToPhoneNumber = new BroadWorksSchema.Release.R17_sp4.Address();
      cfna.forwardToPhoneNumber.Value = forwardNumber;
      // Setting numberOfRingsSpecified makes the serializer write the count;
      // CancelCallForwardingNoAnswer does not set it.
      cfna.numberOfRingsSpecified = true;
      cfna.numberOfRings = numberOfRingsBeforeForward;
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(cfna, typeof(CallForwardingNoAnswer), _encoding, true, xsn));
      callForwardingMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingMessage, typeof(ModifyCallForwardingNoAnswerRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request,
        (resp, req) => CallForwardingNoAnswerResponseHandler(resp, userId, cfna, finished, ref success));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Set CallForwardingNoAnswer for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return success;
    }

    /// <summary>
    /// Used by both the set and cancel no-answer calls; the result depends only on status 200, and
    /// cfna only picks the log wording.
    /// </summary>
    private void CallForwardingNoAnswerResponseHandler(Response response, String userID, CallForwardingNoAnswer cfna, ManualResetEvent finished, ref bool success)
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
          ErrorInfo errorMessage = null;
          if (response.payload != null)
          {
            errorMessage = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
          }

          // The logged set failure shows the number but not the ring count that was sent.
          if (cfna.activeSpecified && cfna.active)
          {
            if (errorMessage != null)
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error setting CallForwardingNoAnswer for user {0} to number {1}. ErrorCode: {2}, Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
              userID, cfna.forwardToPhoneNumber, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
            }
            else
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error setting CallForwardingNoAnswer for user {0} to number {1}. ErrorCode: {2}, Reason: {3}",
              userID, cfna.forwardToPhoneNumber, response.statusCode.ToString(), response.reason), null);
            }
          }
          else
          {
            if (errorMessage != null)
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error canceling CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
              userID, response.statusCode.ToString(), response.reason, errorMessage.errorCode.ToString(), errorMessage.summary), null);
            }
            else
            {
              BwLog.LogWarningMiddleLevel(String.Format("Error canceling CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}",
              userID, response.statusCode.ToString(), response.reason), null);
            }
          }
        }
      }
      catch (Exception e)
      {
        BwLog.LogExceptionMiddleLevel("Error processing cti CallForwardingNoAnswer Response for user: " + userID, e);
      }
      finally
      {
        finished.Set();
      }
    }

    /// <summary>
    /// Turns no-answer forwarding off with active false and no number; no ring count is set.
    /// Returns true only on a 200 reply within 30 seconds.
    /// </summary>
    public bool CancelCallForwardingNoAnswer(String userId)
    {
      ModifyCallForwardingNoAnswerRequest callForwardingMessage = new ModifyCallForwardingNoAnswerRequest();
      callForwardingMessage.@params = new Brivevan.Cs.Mod.BroadWorks.Action.v8_1.Parameters.SubscriberIDParams(userId);
      callForwardingMessage.method = "PUT";
      callForwardingMessage.uri = String.Format(callForwardingNoAnswerUri, _actionUrl);
      callForwardingMessage.version = "17.sp4";
      CallForwardingNoAnswer cfna = new CallForwardingNoAnswer();
      cfna.active = false;
      cfna.activeSpecified = true;
      cfna.forwardToPhoneNumber = null;
      XmlDocument xmldoc = new XmlDocument();
      XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
      xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
      xmldoc.LoadXml(SerializeManager.SerializeObject(cfna, typeof(CallForwardingNoAnswer), _encoding, true, xsn));
      callForwardingMessage.payload = xmldoc.DocumentElement;

      Request request = new Request();
      xsn.Add("cti", "http://schema.broadsoft.com/Cti");
      xmldoc.LoadXml(SerializeManager.SerializeObject(callForwardingMessage, typeof(ModifyCallForwardingNoAnswerRequest), _encoding, true, xsn, new Type[] { typeof(Parameters.SubscriberIDParams) }));
      request.payload = xmldoc.DocumentElement;
      ManualResetEvent finished = new ManualResetEvent(false);
      bool success = false;

      _requestManager.ProcessCtiRequest(request,
        (resp, req) => CallForwardingNoAnswerResponseHandler(resp, userId, cfna, finished, ref success));

      if (!finished.WaitOne(30000))
      {
        BwLog.LogWarningMiddleLevel(String.Format("Cancel CallForwardingNoAnswer for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), null);
      }
      return success;
    }
    /// <summary>
    /// The not-reachable service does not use the CTI path or the 30-second wait here; the HTTP
    /// forwarding object handles it and its result is returned as is.
    /// </summary>
    public BwPresence.CallForwardingNotReachable GetCallForwardingNotReachable(String userId)
    {
      return _httpCallForwarding.GetCallForwardingNotReachable(userId);
    }

    /// <summary>
    /// Passed unchanged to the HTTP forwarding object, which decides the result.
    /// </summary>
    public bool SetCallForwardingNotReachable(String userId, string forwardNumber)
    {
      return _httpCallForwarding.SetCallForwardingNotReachable(userId, forwardNumber);
    }

    /// <summary>
    /// Passed unchanged to the HTTP forwarding object, which decides the result.
    /// </summary>
    public bool CancelCallForwardingNotReachable(String userId)
    {
      return _httpCallForwarding.CancelCallForwardingNotReachable(userId);
    }
  }
}
