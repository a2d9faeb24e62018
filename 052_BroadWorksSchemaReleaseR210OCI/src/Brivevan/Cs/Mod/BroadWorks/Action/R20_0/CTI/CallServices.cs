using System;
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{
    /// <summary>
    /// Wraps user call-service operations. Voicemail summary and hoteling guest calls are sent as
    /// CTI requests and block the calling thread on a ManualResetEvent. Every other member forwards
    /// to the HTTP services interface.
    /// </summary>
    public class CallServices : IBwServices3
    {
        /// <summary>
        /// The text encoding from the connect config, used for every XML serialize and deserialize
        /// call below.
        /// </summary>
        private readonly System.Text.Encoding _encoding;
        private readonly Event.IBwctiRequestHandler<BroadWorksSchema.Release.R20_0.Request, BroadWorksSchema.Release.R20_0.Response> _requestManager;
        /// <summary>
        /// The HTTP-based implementation that the pass-through methods in this class delegate to.
        /// Only the voicemail and hoteling-guest operations go through the CTI request manager.
        /// </summary>
        private readonly HTTP.ServicesInterface _httpCallServices;
        private readonly string _actionUrl;
        private readonly Com.BroadWorksConnectConfig _connectConfig;
        /// <summary>
        /// {0} is the base action URL. %subscriberid% stays in the formatted string as written.
        /// </summary>
        private readonly string voiceMailMessageSummaryUri = "/{0}/v2.0/user/%subscriberid%/calls/MessageSummary";
        private readonly string hotelingGuestUri = "/{0}/v2.0/user/%subscriberid%/services/HotelingGuest";

        /// <summary>
        /// Create an instance to handle the call services.
        /// </summary>
        /// <param name="requestManager">The Request Manager handle sending Requests</param>
        /// <param name="connectConfig">The configuration to be used.</param>
        internal CallServices(Event.IBwctiRequestHandler<BroadWorksSchema.Release.R20_0.Request, BroadWorksSchema.Release.R20_0.Response> requestManager, Com.BroadWorksConnectConfig connectConfig)
        {
            // Captured once here, so later changes to the config's base URL are not reflected in
            // this instance.
            _actionUrl = connectConfig.BaseXsiActionUrl;
            _encoding = connectConfig.Encoding;
            _requestManager = requestManager;
            _httpCallServices = new HTTP.ServicesInterface(connectConfig);
            _connectConfig= connectConfig;
        }

        /// <summary>
        /// Get the Voice Mail Messages
        /// </summary>
        /// <param name="userId">The Login Id of the user to get info from</param>
        /// <returns>The Voice Mail Messages numbers on success otherwise null</returns>
        public Brivevan.Cs.Mod.Presence.BroadWorksPresence.VoiceMailMessages GetVoiceMailMessages(string userId)
        {
            // Only the version string and the URI template are specific to this call. The {0} in
            // the URI is filled with the configured base action URL, and %subscriberid% is left in
            // the URI as written.
            var request = new BroadWorksSchema.Release.R20_0.GetVoiceMailMessageSummaryRequest()
            {
                @params = new Parameters.SubscriberIDParams(userId),
                method = "GET",
                uri = String.Format(voiceMailMessageSummaryUri, _actionUrl),
                version = "20.0"
            };

            //Create the payload element
            var payload = new BroadWorksSchema.Release.R20_0.EmptyPayload();
            var child = new System.Xml.XmlDocument();
            var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            // The empty payload is serialized with only the xsi prefix and loaded so its root
            // element can be stored as the request payload.
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(payload, typeof(BroadWorksSchema.Release.R20_0.EmptyPayload), _encoding, true, ns));
            request.payload = child.DocumentElement;

            //Create Request object
            BroadWorksSchema.Release.R20_0.Request cti_request = new BroadWorksSchema.Release.R20_0.Request();
            // The cti prefix is added to the same namespaces object after the inner payload has
            // been serialized, so the envelope uses both xsi and cti. The same XmlDocument is
            // reused, and LoadXml replaces its content. request.payload was assigned the earlier
            // DocumentElement before this reload.
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(request, typeof(BroadWorksSchema.Release.R20_0.GetVoiceMailMessageSummaryRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            cti_request.payload = child.DocumentElement;

            // Created per call and never disposed in this method.
            var finished = new System.Threading.ManualResetEvent(false);
            Brivevan.Cs.Mod.Presence.BroadWorksPresence.VoiceMailMessages vmm = null;
            this._requestManager.ProcessCtiRequest(cti_request, (BroadWorksSchema.Release.R20_0.Response resp, BroadWorksSchema.Release.R20_0.Request req) =>
                {
                    // The lambda captures vmm, so passing it by ref writes the caller's local. The
                    // handler always calls finished.Set in its finally block, so the wait ends
                    // whether parsing succeeds or throws.
                    this.GetVoiceMailMessageSummaryResponseHandler(resp, userId, finished, ref vmm);
                });

            // Waits at most 30000 ms (30 s) for the handler to set the event. On timeout the
            // method returns vmm as it stands, normally still null. The response is not cancelled,
            // so a late callback can still run the handler afterwards.
            if (!finished.WaitOne(30000))
            {
                //If timeout, block failed request, should not happen since the answer will never come after this!
                Lib.Log.BwLog.LogWarningMiddleLevel($"Get VoiceMailMessages for user {userId}, did not return Response within 30 seconds. Ignoring any future Response.", _connectConfig.TenantId);
            }

            return vmm;
        }

        private void GetVoiceMailMessageSummaryResponseHandler(BroadWorksSchema.Release.R20_0.Response response, string userID, System.Threading.ManualResetEvent finished, ref Brivevan.Cs.Mod.Presence.BroadWorksPresence.VoiceMailMessages vmm)
        {
            // Reset first so any non-200 status or exception leaves the result null. Callers treat
            // null as failure.
            vmm = null;
            try
            {
                //Check Response for errors
                if (response.statusCode == 200)
                {
                    //Deserialize the return value.
                    BroadWorksSchema.Release.R20_0.VoiceMailMessageSummary summary = (BroadWorksSchema.Release.R20_0.VoiceMailMessageSummary)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.VoiceMailMessageSummary), _encoding);

                    //If we got a result, extract the summary
                    if (summary.summary == null)
                    {
                        // A 200 response can come without a summary element. Substituting an empty
                        // MessageSummary makes every count fall back to 0, so the caller gets a
                        // zero VoiceMailMessages object instead of null.
                        summary.summary = new BroadWorksSchema.Release.R20_0.MessageSummary();
                    }
                    //Create the messages info;
                    vmm = new Brivevan.Cs.Mod.Presence.BroadWorksPresence.VoiceMailMessages((summary.summary.newMessagesSpecified ? summary.summary.newMessages : 0), (summary.summary.oldMessagesSpecified ? summary.summary.oldMessages : 0), (summary.summary.newUrgentMessagesSpecified ? summary.summary.newUrgentMessages : 0), (summary.summary.oldUrgentMessagesSpecified ? summary.summary.oldUrgentMessages : 0));
                }
                else
                {
                    //Extract the error message   
                    BroadWorksSchema.Release.R20_0.ErrorInfo error = null;
                    // Error responses may carry no body. Deserializing is only attempted when
                    // there is a payload, and a body that is not ErrorInfo throws into the catch
                    // block below.
                    if (response.payload != null)
                    {
                        error = (BroadWorksSchema.Release.R20_0.ErrorInfo)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error getting VoiceMailMessageSummary for user {userID}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}, ErrorCode: {error.errorCode.ToString()}, ErrorMessage: {error.summary}", _connectConfig.TenantId);
                    }
                    else
                    {
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error getting VoiceMailMessageSummary for user {userID}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}", _connectConfig.TenantId);
                    };
                }
            }
            catch (Exception ex)
            {
                Lib.Log.BwLog.LogExceptionMiddleLevel($"Error processing get VoiceMailMessageSummary Response for user: {userID}", ex, _connectConfig.TenantId);
            }
            finally
            {
                // Always signals, even after an exception, so the waiting caller is released
                // without waiting out the full 30 s.
                finished.Set();
            }
        }

        /// <summary>
        /// Delete the Voice Mail Messages
        /// </summary>
        /// <param name="userId">The Login Id of the user to delete messages for</param>
        /// <returns>True on success</returns>
        public bool DeleteVoiceMailMessages(string userId)
        {
            var request = new BroadWorksSchema.Release.R20_0.ClearVoiceMailMessageSummaryRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            // The method is sent as "Delete", in mixed case, unlike the upper-case "GET" and "PUT"
            // used elsewhere in this class.
            request.method = "Delete";
            request.uri = String.Format(voiceMailMessageSummaryUri, _actionUrl);
            request.version = "20.0";
            //Create the payload element
            var payload = new BroadWorksSchema.Release.R20_0.EmptyPayload();
            var child = new System.Xml.XmlDocument();
            var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(payload, typeof(BroadWorksSchema.Release.R20_0.EmptyPayload), _encoding, true, ns));
            request.payload = child.DocumentElement;

            //Create Request object
            BroadWorksSchema.Release.R20_0.Request cti_request = new BroadWorksSchema.Release.R20_0.Request();

            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            // The SubscriberIDParams type is passed as an extra known type so the serializer can
            // write the @params value.
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(request, typeof(BroadWorksSchema.Release.R20_0.ClearVoiceMailMessageSummaryRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            cti_request.payload = child.DocumentElement;
            
            var finished = new System.Threading.ManualResetEvent(false);
            bool success = false;
            this._requestManager.ProcessCtiRequest(cti_request, (BroadWorksSchema.Release.R20_0.Response resp, BroadWorksSchema.Release.R20_0.Request req) =>
            {
                this.GetClearVoiceMailMessageSummaryResponseHandler(resp, userId, finished, ref success);
            });

            // Same 30 s limit as the voicemail read. On timeout, success stays false even if the
            // delete later succeeds on the server.
            if (!finished.WaitOne(30000))
            {
                //If timeout, block failed request, should not happen since the answer will never come after this!
                Lib.Log.BwLog.LogWarningMiddleLevel($"Get VoiceMailMessages for user {userId}, did not return Response within 30 seconds. Ignoring any future Response.", _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Only status 200 sets success. success is not reset here because the caller initialises
        /// it to false.
        /// </summary>
        private void GetClearVoiceMailMessageSummaryResponseHandler(BroadWorksSchema.Release.R20_0.Response response, string userID, System.Threading.ManualResetEvent finished, ref bool success)
        {
            try
            {
                //Check Response for errors
                if (response.statusCode == 200)
                {
                    // Any status other than 200, including other 2xx codes, is treated as failure.
                    success = true;
                }
                else
                {
                    //Extract the error message   
                    BroadWorksSchema.Release.R20_0.ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (BroadWorksSchema.Release.R20_0.ErrorInfo)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error clearing VoiceMailMessageSummary for user {userID}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}, ErrorCode: {error.errorCode.ToString()}, ErrorMessage: {error.summary}", _connectConfig.TenantId);
                    }
                    else
                    {
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error clearing VoiceMailMessageSummary for user {userID}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}", _connectConfig.TenantId);
                    };
                }
            }
            catch (Exception ex)
            {
                Lib.Log.BwLog.LogExceptionMiddleLevel($"Error processing clearing VoiceMailMessageSummary Response for user: {userID}", ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        /// <summary>
        /// Get of the user is blocked from delivery of Calling Line ID to called parties. If unknown auth will result.
        /// </summary>
        /// <param name="userID">The Login Id of the user get information for.</param>
        /// <returns>true if block, false if not, or null if unknown</returns>
        public bool? GetCallingLineIdDeliveryBlocking(string userID)
        {
            // null is passed through from the HTTP layer unchanged and means the state is unknown.
            return _httpCallServices.GetCallingLineIdDeliveryBlocking(userID);
        }

        /// <summary>
        /// Set the user blocked/unblocked from delivery of Calling Line ID to called parties.
        /// </summary>
        /// <param name="userID">The Login Id of the user get information for.</param>
        /// <param name="active">Block the delivery if true</param>
        /// <returns>true on success</returns>
        public bool SetCallingLineIdDeliveryBlocking(string userID, bool active)
        {
            return _httpCallServices.SetCallingLineIdDeliveryBlocking(userID, active);
        }

        /// <summary>
        /// Get of the user is blocked form override to unblock from delivery of Calling Line ID to called parties.
        /// </summary>
        /// <param name="userID">The Login Id of the user get information for.</param>
        /// <returns>true if block, false if not, or null if unknown</returns>
        public bool? GetCallingLineIdDeliveryBlockingOverride(string userID)
        {
            return _httpCallServices.GetCallingLineIdDeliveryBlockingOverride(userID);
        }

        /// <summary>
        /// Set the user is blocked form override to unblock from delivery of Calling Line ID to called parties.
        /// </summary>
        /// <param name="userID">The Login Id of the user get information for.</param>
        /// <param name="active">Block the override if true</param>
        /// <returns>true on success</returns>
        public bool SetCallingLineIdDeliveryBlockingOverride(string userID, bool active)
        {
            return _httpCallServices.SetCallingLineIdDeliveryBlockingOverride(userID, active);
        }

        /// <summary>
        /// Get the Remote Office configuration.
        /// </summary>
        /// <param name="userId">The Login Id of the user to get info from.</param>
        /// <returns>The Remote Office as an Addional Number to Dial or null if not found</returns>
        public Presence.BroadWorksPresence.RemoteOffice GetRemoteOffice(string userId)
        {
            return _httpCallServices.GetRemoteOffice(userId);
        }

        /// <summary>
        /// Set the Remote Office configuration.
        /// </summary>
        /// <param name="userId">The Login Id of the user to get info from.</param>
        /// <param name="remoteOfficePhonenumber">The phone number to set</param>
        /// <returns>True on success</returns>
        public bool SetRemoteOffice(string userId, bool active, string remoteOfficePhonenumber)
        {
            return _httpCallServices.SetRemoteOffice(userId, active, remoteOfficePhonenumber);
        }

        /// <summary>
        /// Get the Simultaneous Ringing Info for the userId
        /// </summary>
        /// <param name="userId">The Login Id of the user to get info from.</param>
        /// <returns>A SimultaneousRinging Object on success else null.</returns>
        public Presence.BroadWorksPresence.SimultaneousRinging GetSimultaneousRingPersonal(string userId)
        {
            return _httpCallServices.GetSimultaneousRingPersonal(userId);
        }

        /// <summary>
        /// Set the Simultaneous Ringing Info for the userId
        /// </summary>
        /// <param name="userId">The Login Id of the user to get info from.</param>
        /// <returns>True on success</returns>
        public bool SetSimultaneousRingPersonal(string userId, bool active, bool ringIfBusy, Presence.BroadWorksPresence.SimultaneousRinging.SimultaneousRingingAddress[] addresses)
        {
            return _httpCallServices.SetSimultaneousRingPersonal(userId, active, ringIfBusy, addresses);
        }

        /// <summary>
        /// Get the HotelingGuest configurations.
        /// </summary>
        /// <param name="userId">The Login Id of the user to get info from.</param>
        /// <returns>The HotelingGuest as a HotelingGuest Object, null if not found</returns>
        public Presence.BroadWorksPresence.HotelingGuest GetHotelingGuest(string userId)
        {
            // Same request pattern as the voicemail summary: an EmptyPayload wrapped in a GET,
            // then wrapped again in a CTI Request envelope.
            var request = new BroadWorksSchema.Release.R20_0.GetHotelingGuestRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            request.method = "GET";
            request.uri = String.Format(hotelingGuestUri, _actionUrl);
            request.version = "20.0";
            //Create the payload element
            var payload = new BroadWorksSchema.Release.R20_0.EmptyPayload();
            var child = new System.Xml.XmlDocument();
            var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(payload, typeof(BroadWorksSchema.Release.R20_0.EmptyPayload), _encoding, true, ns));
            request.payload = child.DocumentElement;

            //Create Request object
            BroadWorksSchema.Release.R20_0.Request cti_request = new BroadWorksSchema.Release.R20_0.Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(request, typeof(BroadWorksSchema.Release.R20_0.GetHotelingGuestRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            cti_request.payload = child.DocumentElement;

            var finished = new System.Threading.ManualResetEvent(false);
            Brivevan.Cs.Mod.Presence.BroadWorksPresence.HotelingGuest hg = null;
            this._requestManager.ProcessCtiRequest(cti_request, (BroadWorksSchema.Release.R20_0.Response resp, BroadWorksSchema.Release.R20_0.Request req) =>
            {
                this.GetHotelingGuestResponseHandler(resp, userId, finished, ref hg);
            });

            // On timeout, hg is returned as null, which looks the same to the caller as "not
            // found" or an error response.
            if (!finished.WaitOne(30000))
            {
                //If timeout, block failed request, should not happen since the answer will never come after this!
                Lib.Log.BwLog.LogWarningMiddleLevel($"Get HotelingGuest for user {userId}, did not return Response within 30 seconds. Ignoring any future Response.", _connectConfig.TenantId);
            }

            return hg;
        }

        private void GetHotelingGuestResponseHandler(BroadWorksSchema.Release.R20_0.Response response, string userID, System.Threading.ManualResetEvent finished, ref Presence.BroadWorksPresence.HotelingGuest hotelingGuest)
        {
            // Reset so that every path other than a parsed 200 response yields null.
            hotelingGuest = null;
            try
            {
                //Check Response for errors
                if (response.statusCode == 200)
                {
                    //Deserialize the return value.
                    BroadWorksSchema.Release.R20_0.HotelingGuest hg = (BroadWorksSchema.Release.R20_0.HotelingGuest)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.HotelingGuest), _encoding);
                    // Each optional field is mapped only when its *Specified flag is set. Missing
                    // booleans become false, and missing hour limits become null rather than 0.
                    // hostUserId is passed through as received and may be null.
                    hotelingGuest = new Presence.BroadWorksPresence.HotelingGuest(
                        (hg.activeSpecified ? hg.active : false), //bool active,
                        (hg.enableAssociationLimitSpecified ? hg.enableAssociationLimit : false), //bool enableAssociationLimit,
                        (hg.associationLimitHoursSpecified ? (int?)hg.associationLimitHours : null), //uint? AssociationLimitHours
                        hg.hostUserId, //string hostUserId
                        (hg.hostAssociationDateTimeSpecified ? (DateTime?)hg.hostAssociationDateTime : null), //DateTime? hostAssociationDateTime
                        (hg.hostEnforcesAssociationLimitSpecified ? hg.hostEnforcesAssociationLimit : false), //enforcesAssociationLimit
                        (hg.hostAssociationLimitHoursSpecified ? (int?)hg.hostAssociationLimitHours : null) //hostAssociationLimitHours
                    );
                }
                else
                {
                    //Extract the error message   
                    BroadWorksSchema.Release.R20_0.ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (BroadWorksSchema.Release.R20_0.ErrorInfo)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error getting Hoteling Guest for user {userID}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}, ErrorCode: {error.errorCode.ToString()}, ErrorMessage: {error.summary}", _connectConfig.TenantId);
                    }
                    else
                    {
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error getting Hoteling Guest for user {userID}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}", _connectConfig.TenantId);
                    };
                }
            }
            catch (Exception ex)
            {
                Lib.Log.BwLog.LogExceptionMiddleLevel($"Error processing get Hoteling Guest Response for user: {userID}", ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        /// <summary>
        /// Activate/Deactivate the HotelingGuest.
        /// </summary>
        /// <param name="userId">The Login Id of the user to set info to.</param>
        /// <param name="active">True to activate or false to deactivate</param>
        /// <param name="hotelingHostUserId">The user id to use as host, can be null only if active is false</param>
        /// <param name="associationLimitEnabled">If the Association Limit should be enabled, null if no change from current setting. Ignored if active is false</param>
        /// <param name="associationLimitInHours">The duration to use for HotelingGuest Association Limit Hours</param>
        /// <returns>True if success</returns>
        public bool SetHotelingGuest(string userId, bool active, string hotelingHostUserId, bool? associationLimitEnabled, int? associationLimitInHours)
        {
            //Create the request object that shall be serialized:
            var request = new BroadWorksSchema.Release.R20_0.ModifyHotelingGuestRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            request.method = "PUT";
            request.uri = String.Format(hotelingGuestUri, _actionUrl);
            request.version = "20.0";
            BroadWorksSchema.Release.R20_0.HotelingGuest hg = new BroadWorksSchema.Release.R20_0.HotelingGuest();
            // hostUserId is cleared explicitly. When active is false, no host and no limits are
            // serialized, which sends a deactivating PUT. hg.active always carries the requested
            // state.
            hg.hostUserId = null;
            hg.active = active;
            hg.activeSpecified = true;
            if (active)
            {
                hg.hostUserId = hotelingHostUserId;
                // The limit hours are sent only when associationLimitEnabled is given. A non-null
                // associationLimitInHours with a null associationLimitEnabled is dropped.
                if (associationLimitEnabled != null)
                {
                    hg.enableAssociationLimitSpecified = true;
                    hg.enableAssociationLimit = (bool)associationLimitEnabled;
                    if (associationLimitInHours != null)
                    {
                        hg.associationLimitHoursSpecified = true;
                        hg.associationLimitHours = (int)associationLimitInHours;
                    }
                }
            }
            
            //Create the payload element
            var child = new System.Xml.XmlDocument();
            var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            // Here the payload is the HotelingGuest itself instead of an EmptyPayload, so the
            // fields set above form the body of the PUT.
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(hg, typeof(BroadWorksSchema.Release.R20_0.HotelingGuest), _encoding, true, ns));
            request.payload = child.DocumentElement;

            //Create Request object
            BroadWorksSchema.Release.R20_0.Request cti_request = new BroadWorksSchema.Release.R20_0.Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            child.LoadXml(Lib.Xml.SerializeManager.SerializeObject(request, typeof(BroadWorksSchema.Release.R20_0.ModifyHotelingGuestRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            cti_request.payload = child.DocumentElement;

            var finished = new System.Threading.ManualResetEvent(false);
            bool success = false;
            this._requestManager.ProcessCtiRequest(cti_request, (BroadWorksSchema.Release.R20_0.Response resp, BroadWorksSchema.Release.R20_0.Request req) =>
            {
                // hg is passed to the handler so that failure logs can show the requested host and
                // active flag.
                this.SetHotelingGuestResponseHandler(resp, userId, hg, finished, ref success);
            });

            // On timeout, false is returned even if the PUT is applied later.
            if (!finished.WaitOne(30000))
            {
                //If timeout, block failed request, should not happen since the answer will never come after this!
                Lib.Log.BwLog.LogWarningMiddleLevel($"Set HotelingGuest for user {userId}, did not return Response within 30 seconds. Ignoring any future Response.", _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// success is reset before checking the status, so only a 200 response reports success.
        /// </summary>
        private void SetHotelingGuestResponseHandler(BroadWorksSchema.Release.R20_0.Response response, string userID, BroadWorksSchema.Release.R20_0.HotelingGuest hg, System.Threading.ManualResetEvent finished, ref bool success)
        {
            //Init output variables;
            success = false;
            try
            {
                //Check Response for errors
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    //Extract the error message   
                    BroadWorksSchema.Release.R20_0.ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (BroadWorksSchema.Release.R20_0.ErrorInfo)Lib.Xml.SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        // The log text includes the host ID only when hg.active is true.
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error setting HotelingGuest for user : {userID}, active: {(hg.active ? (hg.active.ToString() + " HostId : " + hg.hostUserId) : hg.active.ToString())}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}, ErrorCode: {error.errorCode.ToString()}, ErrorMessage: {error.summary}", _connectConfig.TenantId);
                    }
                    else
                    {
                        Lib.Log.BwLog.LogWarningMiddleLevel($"Error setting HotelingGuest for user : {userID}, active: {(hg.active ? (hg.active.ToString() + " HostId : " + hg.hostUserId) : hg.active.ToString())}. ErrorCode: {response.statusCode.ToString()}, Reason: {response.reason}", _connectConfig.TenantId);
                    };
                }
            }
            catch (Exception ex)
            {
                // This exception log passes null instead of the tenant ID, unlike the other
                // handlers.
                Lib.Log.BwLog.LogExceptionMiddleLevel($"Error processing cti set HotelingGuest Response for user: {userID}", ex, null);
            }
            finally
            {
                finished.Set();
            }
        }

        /// <summary>
        /// Get the Call Transfer Settings of the user
        /// </summary>
        /// <param name="userId">The Login Id of the user to get settings for.</param>
        /// <returns>The Call Transfer Settings object on success else null.</returns>
        public Data.CallCallTransferSettings GetCallTransferSettings(string userId)
        {
            return _httpCallServices.GetCallTransferSettings(userId);
        }

        /// <summary>
        /// Set the Call Transfer Settings of the user
        /// </summary>
        /// <param name="userId">The Login Id of the user to get settings for.</param>
        /// <param name="active">Activate/deactivate the settings</param>
        /// <param name="recallNumberOfRings">How many rings to wait for returning a call when campOnBusy is activated, null for no change</param>
        /// <param name="campCallOnBusyActivated">Activate/deactivate the campOnBusyActivated, null for no change</param>
        /// <param name="secondsReturnCallOnCamp">How many seconds to camp before returning the call, null for no change</param>
        /// <param name="breakthroughDiversionOnBlindtransfer">Activate/deactivate breakthroughOnBlindtransfer, null for no change</param>
        /// <param name="breakthroughDiversionOnConsulttransfer">Activate/deactivate breakthroughOnConsulttransfer, null for no change</param>
        /// <returns>True on success</returns>
        public bool SetCallTransferSettings(string userId, bool active, int? recallNumberOfRings, bool? campCallOnBusyActivated, int? secondsReturnCallOnCamp, bool? breakthroughDiversionOnBlindtransfer, bool? breakthroughDiversionOnConsulttransfer)
        {
            return _httpCallServices.SetCallTransferSettings(userId, active, recallNumberOfRings, campCallOnBusyActivated, secondsReturnCallOnCamp, breakthroughDiversionOnBlindtransfer, breakthroughDiversionOnConsulttransfer);
        }

        /// <summary>
        /// Get the HotelingHost configurations.
        /// </summary>
        /// <param name="userId">The Login Id of the user to get info from.</param>
        /// <returns>The HotelingHost as a HotelingHost Object, null if not found</returns>
        public Presence.BroadWorksPresence.HotelingHost GetHotelingHost(string userId)
        {
            return _httpCallServices.GetHotelingHost(userId);
        }

        /// <summary>
        /// Activate/Deactivate the HotelingHost.
        /// </summary>
        /// <param name="userId">The Login Id of the user to set info to.</param>
        /// <param name="active">True to activate or false to deactivate</param>
        /// <param name="associationLimitEnabled">If the Association Limit should be enabled, null if no change from current setting. Ignored if active is false</param>
        /// <param name="associationLimitInHours">The duration to use for HotelingGuest Association Limit Hours</param>
        /// <returns>True if success</returns>
        public bool SetHotelingHost(string userId, bool active, bool? associationLimitEnabled, int? associationLimitInHours)
        {
            return _httpCallServices.SetHotelingHost(userId, active, associationLimitEnabled, associationLimitInHours);
        }

        /// <summary>
        /// Removes the association to a host and reseting the AssociationLimit counter.
        /// </summary>
        /// <param name="userId">The Login Id of the user to reset assocication for.</param>
        /// <returns>True if success</returns>
        public bool RemoveAssociationFromHost(string userId)
        {
            return _httpCallServices.RemoveAssociationFromHost(userId);
        }

        /// <summary>
        /// Get the names of all of the services
        /// </summary>
        /// <param name="userId">The Login Id of the user to get services for.</param>
        /// <returns>Dictionary pairs of servicename and servicestatus</returns>
        public Dictionary<string, string> GetServices(string userId)
        {
            return _httpCallServices.GetServices(userId);
        }

        #region call recordings
        /// <summary>
        /// Sets the call recordings.
        /// </summary>
        /// <param name="userId">User ID or login.</param>
        /// <param name="recordingConfig">The recording configuration.</param>
        /// <returns>True for success else false</returns>
        public bool SetCallRecordingConfig(string userId, Presence.BroadWorksPresence.RecordingConfig recordingConfig)
        {
            return _httpCallServices.SetCallRecordingConfig(userId, recordingConfig);
        }

        /// <summary>
        /// Gets the call recording configuration.
        /// </summary>
        /// <param name="userId">User ID or login.</param>
        /// <returns>the recording configuration</returns>
        public Presence.BroadWorksPresence.RecordingConfig GetCallRecordingConfig(string userId)
        {
            return _httpCallServices.GetCallRecordingConfig(userId);
        }

        #endregion
    }
}
