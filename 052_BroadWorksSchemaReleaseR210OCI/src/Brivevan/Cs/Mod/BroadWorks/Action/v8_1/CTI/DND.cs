/*
 * Reads, turns on and turns off the Do Not Disturb service for one subscriber by wrapping an
 * XSI-style request inside a CTI request and passing it to a request handler. Each public method
 * builds its request, serializes it to XML with the xsi and cti namespace prefixes, submits it
 * with a callback, then blocks on a ManualResetEvent for up to 30 seconds. The private handlers
 * run inside that callback. They turn the response status and any error payload into a result or a
 * warning log, and they signal the event in a finally block. The result comes back through a
 * captured local passed by ref, so a response that arrives after the timeout cannot change a value
 * already returned.
 */
using System;
using System.Text;
using System.Xml;
using System.Threading;

using BroadWorksSchema.Release.R17_sp4;
using ErrorInfo = BroadWorksSchema.Release.R17_sp4.ErrorInfo;

using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI
{
    /// <summary>
    /// Synchronous Do Not Disturb access for one connection configuration; every call blocks its
    /// calling thread until the handler's callback runs or 30 seconds pass.
    /// </summary>
    public class DND : IBwDoNotDisturb
    {
        private readonly Encoding _encoding;
        private readonly IBwctiRequestHandler<Request, Response> _requestManager;
        /// <summary>
        /// Serialized once in the constructor and reused as the payload of every GET request, so
        /// concurrent calls share this one element.
        /// </summary>
        private readonly XmlElement _emptyElement;
        private readonly string _actionUrl;
        /// <summary>
        /// string.Format fills only {0} with the action URL; the %subscriberid% token is left in
        /// the text unchanged.
        /// </summary>
        private string doNotDisturbUri = "/{0}/v2.0/user/%subscriberid%/services/DoNotDisturb";

        /// <summary>
        /// Serializes an EmptyPayload once here, so the GET path does not rebuild an empty body on
        /// each call.
        /// </summary>
        internal DND(IBwctiRequestHandler<Request, Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            _actionUrl = connectConfig.BaseXsiActionUrl;

            this._encoding = connectConfig.Encoding;
            this._requestManager = requestManager;
            EmptyPayload emptyPayLoad = new EmptyPayload();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Lib.Xml.SerializeManager.SerializeObject(emptyPayLoad, typeof(EmptyPayload), _encoding, true, true, null));
            _emptyElement = doc.DocumentElement;
        }

        /// <summary>
        /// Returns null when the call times out, when the status is not 200, or when the response
        /// cannot be deserialized, so callers cannot tell "no answer" apart from an error.
        /// </summary>
        public Presence.BroadWorksPresence.DoNotDisturb GetDoNotDisturb(string userId)
        {
            GetDoNotDisturbRequest request = new GetDoNotDisturbRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            request.method = "GET";
            request.uri = string.Format(doNotDisturbUri, _actionUrl);
            request.version = "17.sp4";
            request.payload = _emptyElement;
            XmlDocument doc = new XmlDocument();
            Request ctiRequest = new Request();
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(Lib.Xml.SerializeManager.SerializeObject(request, typeof(GetDoNotDisturbRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            ctiRequest.payload = doc.DocumentElement;

            // Starts unsignaled; the response handler sets it, which releases the WaitOne below.
            ManualResetEvent finished = new ManualResetEvent(false);

            Presence.BroadWorksPresence.DoNotDisturb dnd = null;
            // The anonymous method captures the local dnd, and passing it by ref lets the handler
            // write straight into the variable this method later returns.
            _requestManager.ProcessCtiRequest(ctiRequest, delegate(Response resp, Request req)
            {
                this.GetDNDResponseHandler(resp, userId, finished, ref dnd);
            });

            // A wait of 30000 ms is 30 seconds. On timeout the method only logs and returns
            // whatever dnd holds, which is normally still null.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Get DoNotDisturb for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId));
            }

            return dnd;
        }

        /// <summary>
        /// Clears dnd first, so any path other than a successful 200 parse leaves the caller with
        /// null.
        /// </summary>
        private void GetDNDResponseHandler(Response response, string userID, ManualResetEvent finished, ref Presence.BroadWorksPresence.DoNotDisturb dnd)
        {
            dnd = null;
            try
            {
                if (response.statusCode == 200)
                {
                    BroadWorksSchema.Release.R17_sp4.DoNotDisturb dndResult = (BroadWorksSchema.Release.R17_sp4.DoNotDisturb)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R17_sp4.DoNotDisturb), _encoding, null, null);
                    // Flags the server did not send are read as false. For example, active=true
                    // with ringSplashSpecified=false produces DoNotDisturb(true, false).
                    dnd = new Presence.BroadWorksPresence.DoNotDisturb(dndResult.activeSpecified ? dndResult.active : false, dndResult.ringSplashSpecified ? dndResult.ringSplash : false);
                }
                else
                {
                    ErrorInfo errInfo = null;
                    // A non-200 response with no payload skips error deserialization, so the
                    // shorter log message below is used.
                    if (response.payload != null)
                    {
                        errInfo = (BroadWorksSchema.Release.R17_sp4.ErrorInfo)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R17_sp4.ErrorInfo), _encoding, null, null);
                    }
                    if (errInfo != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, (response.statusCode).ToString(), response.reason, (errInfo.errorCode).ToString(), errInfo.summary));
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}", userID, (response.statusCode).ToString(), response.reason));
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti do not disturb Response for user: " + userID, ex);
            }
            finally
            {
                // Runs even if deserialization throws, so the waiting caller is released as soon
                // as the handler finishes instead of after the full 30 seconds.
                finished.Set();
            }
        }

        /// <summary>
        /// Always sends active=true. The ringSplash argument is the only setting the caller
        /// controls, and both fields are marked as specified so they are serialized.
        /// </summary>
        public bool SetDoNotDisturb(string userId, bool ringSplash)
        {
            ModifyDoNotDisturbRequest modifyDndRequest = new ModifyDoNotDisturbRequest();
            modifyDndRequest.@params = new Parameters.SubscriberIDParams(userId);
            modifyDndRequest.method = "PUT";
            modifyDndRequest.uri = string.Format(doNotDisturbUri, _actionUrl);
            modifyDndRequest.version = "17.sp4";
            BroadWorksSchema.Release.R17_sp4.DoNotDisturb dnd = new BroadWorksSchema.Release.R17_sp4.DoNotDisturb()
            {
                active = true,
                activeSpecified = true,
                ringSplash = ringSplash,
                ringSplashSpecified = true,
            };

            // One XmlDocument is reused for both documents. The first load yields the inner
            // DoNotDisturb element. In the second LoadXml call, the outer request is serialized as
            // the argument before LoadXml replaces the document's content, so the inner element is
            // already written into the outer XML.
            XmlDocument doc = new XmlDocument();
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(Lib.Xml.SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R17_sp4.DoNotDisturb), _encoding, true, ns, null));
            modifyDndRequest.payload = doc.DocumentElement;

            Request ctiRequest = new Request();
            // The cti prefix is added only after the inner payload has been serialized, so the
            // inner payload carries just the xsi declaration.
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(Lib.Xml.SerializeManager.SerializeObject(modifyDndRequest, typeof(ModifyDoNotDisturbRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            ctiRequest.payload = doc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);

            // Remains false if the handler never runs before the timeout.
            bool success = false;
            _requestManager.ProcessCtiRequest(ctiRequest, delegate(Response resp, Request req)
            {
                this.DNDResponseHandler(resp, userId, dnd, finished, ref success);
            });

            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Set DoNotDisturb for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId));
            }

            return success;
        }

        /// <summary>
        /// Shared by the set and cancel paths. The dnd argument only chooses the wording of the log
        /// message; success depends on status 200 alone.
        /// </summary>
        private void DNDResponseHandler(Response response, string userID, BroadWorksSchema.Release.R17_sp4.DoNotDisturb dnd, ManualResetEvent finished, ref bool success)
        {
            // Reset first, so an exception or a non-200 status reports failure.
            success = false;
            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    ErrorInfo errInfo = null;
                    if (response.payload != null)
                    {
                        errInfo = (BroadWorksSchema.Release.R17_sp4.ErrorInfo)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R17_sp4.ErrorInfo), _encoding, null, null);
                    }
                    // active=true means this request came from SetDoNotDisturb and active=false
                    // means it came from CancelDoNotDisturb, which decides between the "setting"
                    // and "canceling" messages.
                    if (dnd.activeSpecified && dnd.active)
                    {
                        if (errInfo != null)
                        {
                            // If ringSplash was not marked as specified, the log prints False
                            // instead of the field's value.
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting DoNotDisturb for user {0} (ringSplash: {1}). ErrorCode: {2}, Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", userID, dnd.ringSplashSpecified ? dnd.ringSplash.ToString() : false.ToString(), (response.statusCode).ToString(), response.reason, (errInfo.errorCode).ToString(), errInfo.summary));
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting DoNotDisturb for user {0} (ringSplash: {1}). ErrorCode: {2}, Reason: {3}", userID, dnd.ringSplashSpecified ? dnd.ringSplash.ToString() : false.ToString(), (response.statusCode).ToString(), response.reason));
                        }
                    }
                    else
                    {
                        if (errInfo != null)
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, (response.statusCode).ToString(), response.reason, (errInfo.errorCode).ToString(), errInfo.summary));
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling DoNotDisturb for user {0}. ErrorCode: {1}, Reason: {2}", userID, (response.statusCode).ToString(), response.reason));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; success keeps the false it was given above.
                BwLog.LogExceptionMiddleLevel("Error processing cti do not disturb Response for user: " + userID, ex);
            }
            finally
            {
                // Releases the caller's WaitOne whatever the outcome.
                finished.Set();
            }
        }

        /// <summary>
        /// Sends active=false with ringSplash left unspecified, so the XmlSerializer leaves that
        /// element out of the request body.
        /// </summary>
        public bool CancelDoNotDisturb(string userId)
        {
            ModifyDoNotDisturbRequest modifyDndRequest = new ModifyDoNotDisturbRequest();
            modifyDndRequest.@params = new Parameters.SubscriberIDParams(userId);
            modifyDndRequest.method = "PUT";
            modifyDndRequest.uri = string.Format(doNotDisturbUri, _actionUrl);
            modifyDndRequest.version = "17.sp4";
            BroadWorksSchema.Release.R17_sp4.DoNotDisturb dnd = new BroadWorksSchema.Release.R17_sp4.DoNotDisturb()
            {
                active = false,
                activeSpecified = true,
            };

            // The request is built the same way as in SetDoNotDisturb, with the same reuse of one
            // XmlDocument and the same namespace order.
            XmlDocument doc = new XmlDocument();
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(Lib.Xml.SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R17_sp4.DoNotDisturb), _encoding, true, ns, null));
            modifyDndRequest.payload = doc.DocumentElement;

            Request ctiRequest = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(Lib.Xml.SerializeManager.SerializeObject(modifyDndRequest, typeof(ModifyDoNotDisturbRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            ctiRequest.payload = doc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);

            bool success = false;
            // Uses the same shared handler as SetDoNotDisturb; because dnd.active is false, any
            // failure is logged as a cancel.
            _requestManager.ProcessCtiRequest(ctiRequest, delegate(Response resp, Request req)
            {
                this.DNDResponseHandler(resp, userId, dnd, finished, ref success);
            });

            // On timeout, false is returned. A later response still runs the handler but cannot
            // change the value already returned.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Cancel DoNotDisturb for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId));
            }

            return success;
        }
    }
}
