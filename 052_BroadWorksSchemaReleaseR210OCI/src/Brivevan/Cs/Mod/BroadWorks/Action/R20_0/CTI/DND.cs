/*
 * Sends Do Not Disturb requests for one user through a CTI request handler and waits for each
 * reply. Get, Set and Cancel each build a request object, serialize it to XML with the schema
 * namespace prefixes, and wrap the result as the payload of an outer Request. They then hand it to
 * the handler with a callback and block on a ManualResetEvent for up to 30 seconds. Set and Cancel
 * share one response handler, which uses the DoNotDisturb they sent to choose between "setting"
 * and "canceling" log messages. Get reuses one empty payload element that the constructor builds
 * once.
 */
using System;
using System.Text;
using System.Xml;
using System.Threading;
using System.Xml.Serialization;

using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{

    /// <summary>
    /// Do not disturb cti service.
    /// </summary>
    public class DND : IBwDoNotDisturb
    {
        private readonly Encoding _encoding;
        private readonly IBwctiRequestHandler<BroadWorksSchema.Release.R20_0.Request, BroadWorksSchema.Release.R20_0.Response> _requestManager;
        /// <summary>
        /// Built once in the constructor and attached as the payload of every GET request, so all
        /// calls share this same XmlElement instance.
        /// </summary>
        private readonly XmlElement _emptyElement;
        private readonly string _actionUrl;
        private readonly BroadWorksConnectConfig _connectConfig;

        /// <summary>
        /// string.Format fills only {0}, with the action url, and leaves %subscriberid% as written;
        /// with an action url of "act" the uri becomes
        /// "/act/v2.0/user/%subscriberid%/services/DoNotDisturb".
        /// </summary>
        private readonly string doNotDisturbUri = "/{0}/v2.0/user/%subscriberid%/services/DoNotDisturb";

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DND(IBwctiRequestHandler<BroadWorksSchema.Release.R20_0.Request, BroadWorksSchema.Release.R20_0.Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            this._actionUrl = connectConfig.BaseXsiActionUrl;
            this._encoding = connectConfig.Encoding;
            this._requestManager = requestManager;
            this._connectConfig = connectConfig;

            // The EmptyPayload is serialized to text and parsed back so it can be stored as an
            // XmlElement for request payloads.
            var emptyPayload = new BroadWorksSchema.Release.R20_0.EmptyPayload();
            var emptyXml = new XmlDocument();
            emptyXml.LoadXml(Lib.Xml.SerializeManager.SerializeObject(emptyPayload, typeof(BroadWorksSchema.Release.R20_0.EmptyPayload), _encoding, true, true));
            this._emptyElement = emptyXml.DocumentElement;
        }

        /// <summary>
        /// Retrieves the do not disturb for a user.
        /// </summary>
        /// <param name="userId"> The user id whose do not disturb must be retrieved.</param>
        public DoNotDisturb GetDoNotDisturb(String userId)
        {
            var requestMsg = new BroadWorksSchema.Release.R20_0.GetDoNotDisturbRequest();
            // The user id travels in the params; the %subscriberid% placeholder in the uri is not
            // replaced in this class.
            requestMsg.@params = new Parameters.SubscriberIDParams(userId);
            requestMsg.method = "GET";
            requestMsg.uri = string.Format(doNotDisturbUri, this._actionUrl);
            requestMsg.version = "20.0";
            requestMsg.payload = this._emptyElement;

            var requestMsgXml = new XmlDocument();

            // Prefixes for the xsi and cti namespaces used when the GET request is serialized.
            var requestNs = new System.Xml.Serialization.XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");

            requestMsgXml.LoadXml(Lib.Xml.SerializeManager.SerializeObject(requestMsg, typeof(BroadWorksSchema.Release.R20_0.GetDoNotDisturbRequest), _encoding, true, requestNs, typeof(Parameters.SubscriberIDParams)));

            // The serialized inner request becomes the payload of the outer Request that the
            // handler receives.
            var cti = new BroadWorksSchema.Release.R20_0.Request();
            cti.payload = requestMsgXml.DocumentElement;

            // Starts unsignaled; the response handler sets it in its finally block, so every
            // callback path releases the wait below.
            var free = new ManualResetEvent(false);

            // Captured by the lambda and assigned through the handler's out parameter; it stays
            // null unless a 200 reply is parsed.
            DoNotDisturb dnd = null;
            // The callback ignores the request argument and passes the user id and the wait event
            // to the handler.
            this._requestManager.ProcessCtiRequest(cti, (BroadWorksSchema.Release.R20_0.Response resp, BroadWorksSchema.Release.R20_0.Request req) => { this.GetDNDResponseHandler(resp, userId, free, out dnd); });
            // WaitOne gives up after 30000 ms; on timeout the method returns whatever dnd holds at
            // that moment, normally null.
            if (!free.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(String.Format("Get DoNotDisturb for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            // Null when the status is not 200, when parsing throws, or when no reply came in time.
            return dnd;
        }

        private void GetDNDResponseHandler(BroadWorksSchema.Release.R20_0.Response response, string userID, ManualResetEvent finished, out DoNotDisturb dnd)
        {
            // The out value must be assigned on every path, so it starts as null and changes only
            // on success.
            dnd = null;
            try
            {
                if (response.statusCode == 200)
                {
                    // On 200 the payload is read as the schema's DoNotDisturb type.
                    var dndSettings = Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.DoNotDisturb), _encoding) as BroadWorksSchema.Release.R20_0.DoNotDisturb;

                    // A field whose Specified flag is false counts as false; a reply with
                    // active=true and no ringSplash gives DoNotDisturb(true, false).
                    dnd = new DoNotDisturb(dndSettings.activeSpecified ? dndSettings.active : false, dndSettings.ringSplashSpecified ? dndSettings.ringSplash : false);
                }
                else
                {
                    // An error body is optional; with no payload, or one that does not deserialize
                    // to ErrorInfo, error stays null and the shorter log line is used.
                    BroadWorksSchema.Release.R20_0.ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), _encoding) as BroadWorksSchema.Release.R20_0.ErrorInfo;
                    }
                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(String.Format("Error getting DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(String.Format("Error getting DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception while reading the reply is logged and leaves dnd null.
                BwLog.LogExceptionMiddleLevel("Error processing cti do not disturb Response for user: " + userID, e, _connectConfig.TenantId);
            }
            finally
            {
                // Runs on every path, including exceptions, so the caller waiting on this event is
                // released.
                finished.Set();
            }
        }

        /// <summary>
        ///  Enables do not disturb mode.
        /// </summary>
        /// <param name="userId"> The user id whose do not disturb must be set.</param>
        /// <param name="ringSplash"> Ring splash enabled/disabled flag. </param>
        public bool SetDoNotDisturb(String userId, Boolean ringSplash)
        {
            // Set sends a PUT with active forced to true and the caller's ringSplash value.
            var requestMsg = new BroadWorksSchema.Release.R20_0.ModifyDoNotDisturbRequest();
            requestMsg.@params = new Parameters.SubscriberIDParams(userId);
            requestMsg.method = "PUT";
            requestMsg.uri = string.Format(doNotDisturbUri, this._actionUrl);
            requestMsg.version = "20.0";

            // Both Specified flags are set so that both values are written into the payload.
            var dnd = new BroadWorksSchema.Release.R20_0.DoNotDisturb();
            dnd.active = true;
            dnd.activeSpecified = true;
            dnd.ringSplash = ringSplash;
            dnd.ringSplashSpecified = true;

            var requestMsgXml = new XmlDocument();
            var requestNs = new System.Xml.Serialization.XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");

            // The DoNotDisturb body is serialized with only the xsi prefix and attached as the
            // inner request's payload.
            requestMsgXml.LoadXml(Lib.Xml.SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R20_0.DoNotDisturb), _encoding, true, requestNs));
            requestMsg.payload = requestMsgXml.DocumentElement;

            var cti = new BroadWorksSchema.Release.R20_0.Request();
            // The cti prefix is added only after the inner body has been serialized, so it applies
            // only to the outer request.
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            // The same XmlDocument is reloaded here, but the SerializeObject argument is evaluated
            // first, so requestMsg and its payload element are serialized before LoadXml replaces
            // the document's content.
            requestMsgXml.LoadXml(Lib.Xml.SerializeManager.SerializeObject(requestMsg, typeof(BroadWorksSchema.Release.R20_0.ModifyDoNotDisturbRequest), _encoding, true, requestNs, typeof(Parameters.SubscriberIDParams)));
            cti.payload = requestMsgXml.DocumentElement;

            var free = new ManualResetEvent(false);
            bool success = false;
            // The sent dnd goes to the handler so that a failure is logged as "setting" rather
            // than "canceling".
            this._requestManager.ProcessCtiRequest(cti, (BroadWorksSchema.Release.R20_0.Response resp, BroadWorksSchema.Release.R20_0.Request req) => { this.DNDResponseHandler(resp, userId, dnd, free, out success); });
            if (!free.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(String.Format("Set DoNotDisturb for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            // True only if a 200 reply arrived within the 30 second wait.
            return success;
        }

        /// <summary>
        /// Shared by Set and Cancel; success stays false unless the status is exactly 200.
        /// </summary>
        private void DNDResponseHandler(BroadWorksSchema.Release.R20_0.Response response, string userID, BroadWorksSchema.Release.R20_0.DoNotDisturb dnd, ManualResetEvent finished, out bool success)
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
                    // Error details are read the same way as in the GET handler; a missing or
                    // non-ErrorInfo payload leaves error null.
                    BroadWorksSchema.Release.R20_0.ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), _encoding) as BroadWorksSchema.Release.R20_0.ErrorInfo;
                    }

                    // Set always sends active=true and gets the "setting" message; Cancel sends
                    // active=false and falls to the "canceling" branch.
                    if (dnd.activeSpecified && dnd.active)
                    {
                        if (error != null)
                        {
                            // The ringSplash value shown is the one that was sent, or False when
                            // its Specified flag was not set.
                            BwLog.LogWarningMiddleLevel(String.Format("Error setting DoNotDisturb for user {0} (ringSplash: {1}). ErrorCode: {2}, Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", userID, dnd.ringSplashSpecified ? dnd.ringSplash.ToString() : false.ToString(), response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(String.Format("Error setting DoNotDisturb for user {0} (ringSplash: {1}). ErrorCode: {2}, Reason: {3}", userID, dnd.ringSplashSpecified ? dnd.ringSplash.ToString() : false.ToString(), response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                    else
                    {
                        if (error != null)
                        {
                            BwLog.LogWarningMiddleLevel(String.Format("Error canceling DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(String.Format("Error canceling DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure while reading the reply is logged and success stays false.
                BwLog.LogExceptionMiddleLevel("Error processing cti do not disturb Response for user: " + userID, e, _connectConfig.TenantId);
            }
            finally
            {
                // Always signals the waiting caller, whether the reply succeeded, failed or threw.
                finished.Set();
            }
        }

        /// <summary>
        /// Cancels the do not disturb mode.
        /// </summary>
        /// <param name="userId"> The user id whose do not disturb must be canceled.</param>
        public bool CancelDoNotDisturb(String userId)
        {
            // Cancel builds the same PUT as Set, but with active=false and no ringSplash.
            var requestMsg = new BroadWorksSchema.Release.R20_0.ModifyDoNotDisturbRequest();
            requestMsg.@params = new Parameters.SubscriberIDParams(userId);
            requestMsg.method = "PUT";
            requestMsg.uri = string.Format(doNotDisturbUri, this._actionUrl);
            requestMsg.version = "20.0";

            // ringSplashSpecified is left false; only active and its Specified flag are set.
            var dnd = new BroadWorksSchema.Release.R20_0.DoNotDisturb();
            dnd.active = false;
            dnd.activeSpecified = true;

            var requestMsgXml = new XmlDocument();
            var requestNs = new System.Xml.Serialization.XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");

            requestMsgXml.LoadXml(Lib.Xml.SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R20_0.DoNotDisturb), _encoding, true, requestNs));
            requestMsg.payload = requestMsgXml.DocumentElement;

            var cti = new BroadWorksSchema.Release.R20_0.Request();
            // As in Set, the cti prefix is added after the DoNotDisturb body has been serialized.
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            // The argument is serialized before LoadXml replaces the shared document, so the
            // payload element attached above is still intact when requestMsg is written.
            requestMsgXml.LoadXml(Lib.Xml.SerializeManager.SerializeObject(requestMsg, typeof(BroadWorksSchema.Release.R20_0.ModifyDoNotDisturbRequest), _encoding, true, requestNs, typeof(Parameters.SubscriberIDParams)));
            cti.payload = requestMsgXml.DocumentElement;
            var free = new ManualResetEvent(false);
            bool success = false;
            // Reuses DNDResponseHandler; because dnd.active is false, a failure is logged as a
            // cancel.
            this._requestManager.ProcessCtiRequest(cti, (BroadWorksSchema.Release.R20_0.Response resp, BroadWorksSchema.Release.R20_0.Request req) => { this.DNDResponseHandler(resp, userId, dnd, free, out success); });
            if (!free.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(String.Format("Cancel DoNotDisturb for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            // False when the status was not 200, the reply threw while being read, or no reply
            // arrived within 30 seconds.
            return success;
        }
    }
}
