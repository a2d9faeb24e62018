using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Data;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

using BroadWorksSchema.Release.R17_sp4;
using ErrorInfo = BroadWorksSchema.Release.R17_sp4.ErrorInfo;



namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI
{
    /// <summary>
    /// Voicemail summary reads and clears go over the CTI request channel. Every other call-service
    /// setting is forwarded unchanged to the HTTP services interface built from the same connection
    /// config.
    /// </summary>
    public class CallServices : IBwServices3
    {
        #region Private variables

        private readonly Encoding _encoding;
        private readonly IBwctiRequestHandler<Request, Response> _requestManager;
        /// <summary>
        /// Built once in the constructor and shared by every forwarding method. No result from it
        /// is checked or changed here.
        /// </summary>
        private readonly HTTP.ServicesInterface _httpCallServices;


        private readonly string _actionUrl;



        #endregion



        #region Event and Action Uris in exact order they are defined.

        /// <summary>
        /// The {0} slot takes the base action URL. The %subscriberid% token is left as it is and
        /// goes out next to the SubscriberIDParams parameters. Both the read and the clear use this
        /// same URI and differ only in method.
        /// </summary>
        private readonly string voiceMailMessageSummaryUri="/{0}/v2.0/user/%subscriberid%/calls/MessageSummary";
       
        #endregion



        #region Constructors and Destructors

        /// <summary>
        /// The connection config supplies the action URL, the text encoding used for every
        /// serialize and deserialize call, and the HTTP interface. The request handler is kept, not
        /// copied.
        /// </summary>
        internal CallServices(IBwctiRequestHandler<Request, Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            _actionUrl = connectConfig.BaseXsiActionUrl;
            _encoding = connectConfig.Encoding;
            _requestManager = requestManager;
            _httpCallServices = new HTTP.ServicesInterface(connectConfig);
        }

        #endregion



        #region Public Methods


        /// <summary>
        /// Obtain information about any voice mail messages (MWI) that exist for the user.
        /// </summary>
        /// <param name="userId">UserId of the user to get voiceMailMessages for.</param>
        /// <returns>VoiceMailMessage object containing MWI status for User, or null if error.</returns>
        public VoiceMailMessages GetVoiceMailMessages(string userId)
        {
            // The request is built in two layers. First an empty inner payload is serialized and
            // attached. Then the whole request is serialized again as the outer CTI payload.
            GetVoiceMailMessageSummaryRequest request = new GetVoiceMailMessageSummaryRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            request.method = "GET";
            request.uri = string.Format(voiceMailMessageSummaryUri, _actionUrl);
            // The version string goes with the R17_sp4 schema types used for the payload classes.
            request.version = "17.sp4";

            EmptyPayload p = new EmptyPayload();

            XmlDocument doc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Only the xsi prefix is declared for the inner payload. The cti prefix is added
            // later, so it applies only to the outer request.
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");

            // The SubscriberIDParams type is not passed here. The empty payload has no parameters
            // to serialize.
            doc.LoadXml(SerializeManager.SerializeObject(p, typeof(EmptyPayload), _encoding, true, ns));
            request.payload = doc.DocumentElement;

            // One XmlDocument is reused. Loading the outer XML replaces the document, so
            // request.payload must keep its DocumentElement from the first load and must be set
            // before the second load.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            // SubscriberIDParams is passed as an extra known type because @params is typed more
            // generally. Without it the serializer cannot write the parameters.
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(GetVoiceMailMessageSummaryRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            req.payload = doc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            // This stays null unless a 200 response is handled before the caller reads it. So a
            // timeout, an error status or a handler exception all give null.
            VoiceMailMessages vmm = null;

            // The callback may run on another thread. It writes vmm through the captured local,
            // and the wait below orders that write before the return.
            _requestManager.ProcessCtiRequest(req,
                delegate(Response resp, Request r)
                {
                    GetVoiceMailMessageSummaryResponseHandler(resp, userId, finished, out vmm);
                }
            );

            // On timeout the method returns whatever vmm holds at that moment. A late callback
            // still runs and sets the event, but its result goes to a local the caller has already
            // left.
            if (!finished.WaitOne(30000))
            {
                // Timed out!
                BwLog.LogWarningMiddleLevel(string.Format("Get VoiceMailMessages for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId));
            }

            return vmm;
        }

        /// <summary>
        /// The event is always set in finally, even when parsing fails. Without that, the caller
        /// would wait the full 30 seconds on any exception.
        /// </summary>
        private void GetVoiceMailMessageSummaryResponseHandler(Response response, string userID, ManualResetEvent finished, out VoiceMailMessages vmm)
        {
            vmm = null;

              try
            {
                if (response.statusCode == 200)
                {
                    VoiceMailMessageSummary vmms = (VoiceMailMessageSummary)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(VoiceMailMessageSummary), _encoding);

                    // The server may leave out the summary element. A default MessageSummary makes
                    // every Specified flag false, so all four counts become 0 and the result is
                    // not null.
                    if (vmms.summary == null)
                    {
                        vmms.summary = new MessageSummary();
                    }

                    // Argument order is new, old, new urgent, old urgent. Any count whose
                    // Specified flag is false is sent as 0. For example, newMessages=3 and no old
                    // count give (3, 0, …).
                    vmm =
                        new VoiceMailMessages(vmms.summary.newMessagesSpecified ? vmms.summary.newMessages : 0,
                                              vmms.summary.oldMessagesSpecified ? vmms.summary.oldMessages : 0,
                                              vmms.summary.newUrgentMessagesSpecified ? vmms.summary.newUrgentMessages : 0,
                                              vmms.summary.oldUrgentMessagesSpecified ? vmms.summary.oldUrgentMessages : 0);
                }
                else
                {
                    // Try to see if we got any extra error Data.
                    ErrorInfo ei = null;

                    // Error bodies are optional. With no payload, only the status code and reason
                    // are logged.
                    if (response.payload != null)
                    {
                        // The cast runs on whatever the deserializer returns. If the payload is
                        // not an ErrorInfo, the catch below logs it instead.
                        ei = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (ei != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting VoiceMailMessageSummary for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, response.statusCode.ToString(), response.reason, ei.errorCode.ToString(), ei.summary));
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting VoiceMailMessageSummary for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason));
                    }
                }

           }
           catch(Exception e)
           {
                  BwLog.LogExceptionMiddleLevel("Error processing get VoiceMailMessageSummary Response for user: " + userID, e);
           }
           finally
           {
                    finished.Set();
           }
        }

        /// <summary>
        /// Delete voice mail messages for a user... 
        /// </summary>
        /// <param name="userId">UserId of the user to get voiceMailMessages for.</param>
        /// <returns>true if deleted, else false.</returns>
        public bool DeleteVoiceMailMessages(string userId)
        {
            // This is built the same way as the GET summary request, with the same URI and
            // two-layer payload. Only the request type and the method string differ.
            ClearVoiceMailMessageSummaryRequest request = new ClearVoiceMailMessageSummaryRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            request.method = "Delete";
            request.uri = string.Format(voiceMailMessageSummaryUri, _actionUrl);
            request.version = "17.sp4";

            EmptyPayload p = new EmptyPayload();

            XmlDocument doc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");

            doc.LoadXml(SerializeManager.SerializeObject(p, typeof(EmptyPayload), _encoding, true, ns));
            request.payload = doc.DocumentElement;

            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(ClearVoiceMailMessageSummaryRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            req.payload = doc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            // This stays false unless a 200 response is handled. So a timeout, an error status and
            // a handler exception all return false.
            bool success = false;

            _requestManager.ProcessCtiRequest(req,
                delegate(Response resp, Request r)
                {
                    // The result is passed by ref through the captured local. The handler writes
                    // it only on success and never clears it to false.
                    GetClearVoiceMailMessageSummaryResponseHandler(resp, userId, finished, ref success);
                }
            );

            // The log text here is copied from the GET path, so a timed-out clear is logged as a
            // get.
            if (!finished.WaitOne(30000))
            {
                // Timed out!
                BwLog.LogWarningMiddleLevel(string.Format("Get VoiceMailMessages for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId));
            }

            return success;
        }

        /// <summary>
        /// Unlike the GET handler, this one leaves success untouched on failure and relies on the
        /// caller starting it at false.
        /// </summary>
        private void GetClearVoiceMailMessageSummaryResponseHandler(Response response, string userID, ManualResetEvent finished, ref bool success)
        {
            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    // Try to see if we got any extra error Data.
                    ErrorInfo ei = null;

                    if (response.payload != null)
                    {
                        ei = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (ei != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error clearing VoiceMailMessageSummary for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, response.statusCode.ToString(), response.reason, ei.errorCode.ToString(), ei.summary));
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error clearing VoiceMailMessageSummary for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason));
                    }
                }

            }
            catch (Exception e)
            {
                BwLog.LogExceptionMiddleLevel("Error processing clearing VoiceMailMessageSummary Response for user: " + userID, e);
            }
            finally
            {
                // This is set in finally so the waiting caller is always released, whether the
                // result was success, an error status or an exception.
                finished.Set();
            }
        }
        #endregion


        #region Call Services

        /// <summary>
        /// Obtain whether the Caller ID Block service is active.
        /// </summary>
        /// <param name="userID"> The ID of the user to get the caller ID block for.</param>
        /// <returns>Returns the caller ID block status.</returns>
        public bool? GetCallingLineIdDeliveryBlocking(string userID)
        {
            // This returns null when the HTTP layer returns null. The nullable bool lets it tell
            // "unknown" apart from false.
            return _httpCallServices.GetCallingLineIdDeliveryBlocking(userID);
        }

        /// <summary>
        /// Activates/Deactivates the Caller ID Block service.  When the service is active, enables blocking of status regarding the User, so that other users cannot determine when the user is available for call.
        /// </summary>
        /// <param name="userID"> The ID of the user where setting is made.</param>
        /// <param name="active"> Activates/Deactivates blocking.</param>
        /// <returns>true if command is successful else false.</returns>
        public bool SetCallingLineIdDeliveryBlocking(string userID, bool active)
        {
            return _httpCallServices.SetCallingLineIdDeliveryBlocking(userID, active);
        }

        /// <summary>
        /// Determines whether the user can use the outgoing (available for a call) presence status while Call Center Agent Blocking is active.
        /// </summary>
        /// <param name="userID"> The ID of the user where setting is made.</param> 
        /// <returns>Returns the callingLineIdDeliveryBlockingOverride status.</returns>
        public bool? GetCallingLineIdDeliveryBlockingOverride(string userID)
        {
            return _httpCallServices.GetCallingLineIdDeliveryBlockingOverride(userID);
        }

        /// <summary>
        /// Determines whether the user can use the outgoing (available for a call) presence status while Call Center Agent Blocking is active.
        /// </summary>
        /// <param name="userID"> The ID of the user where setting is made.</param>
        /// <param name="active"> A override if set to true, allows users to override callingLineIdDeliveryBlocking setting and change its 
        /// presence status to outgoing (available for a call).</param>
        /// <returns>true if command is successful else false</returns>
        public bool SetCallingLineIdDeliveryBlockingOverride(string userID, bool active)
        {
            return _httpCallServices.SetCallingLineIdDeliveryBlockingOverride(userID, active);
        }

        /// <summary>
        /// Obtain the current state of the Remote Office service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <returns>Returns the remote office status.</returns>
        public RemoteOffice GetRemoteOffice(string userId)
        {
            return _httpCallServices.GetRemoteOffice(userId);
        }

        /// <summary>
        /// Activates,deactivates the Remote Office service. The service needs to be active in order to use Same Phone Remote Office Boss—Admin feature. 
        /// When the remote office service is active, users can associate their BroadWorks account with a fixed or wireless phone away from the work location.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <param name="active"> Remote office service activation status.</param>
        /// <param name="remoteOfficePhonenumber">The user's remote office phone number. This parameter is required if active is set to “true.”</param>
        /// <returns>true if command is successful else false.</returns>
        public bool SetRemoteOffice(string userId, bool active, string remoteOfficePhonenumber)
        {
            // This is passed through without checks. It does not check here that a phone number is
            // given when active is true.
            return _httpCallServices.SetRemoteOffice(userId, active, remoteOfficePhonenumber);
        }

        /// <summary>
        /// Obtain the current settings of a subscriber’s Simultaneous Ring Personal service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <returns>Returns the Simultaneous Ring personal status.</returns>
        public SimultaneousRinging GetSimultaneousRingPersonal(string userId)
        {
            return _httpCallServices.GetSimultaneousRingPersonal(userId);
        }

        /// <summary>
        /// Sets the current settings of the Simultaneous Ring Personal service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <param name="active"> Simultaneous ring personal service activation status.</param>
        /// <param name="ringIfBusy">Allows the user to be alerted simultaneously each time someone tries to call the user.</param>
        /// <param name="addresses"> List of SimultaneousRingingAddress objects that contains a List of addresses which are used during Simultaneous Ring Personal service, 
        /// maximum number of elements is set by server administrator (10 by default).</param>
        /// <returns> true if command is successful else false.</returns>
        public bool SetSimultaneousRingPersonal(string userId, bool active, bool ringIfBusy, SimultaneousRinging.SimultaneousRingingAddress[] addresses)
        {
            // The address list is passed through as given. Its length is not checked here against
            // the server limit.
            return _httpCallServices.SetSimultaneousRingPersonal(userId, active, ringIfBusy, addresses);
        }

        /// <summary>
        /// Obtain the current settings of a subscriber’s Hoteling Guest service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <returns>Returns the hoteling guest.</returns>
        public HotelingGuest GetHotelingGuest(string userId)
        {
            return _httpCallServices.GetHotelingGuest(userId);
        }

        /// <summary>
        /// Sets the current settings of the Hotleing Guest service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <param name="active"> Hoteling guest service activation status.</param>
        /// <param name="hotelingHostUserId"> User ID of the hoteling host that this user wishes to associate.</param>
        /// <param name="associationLimitEnabled"> When true, a time limit is used for hoteling associations made to the current user.</param>
        /// <param name="associationLimitInHours"> Number of hours used for the association limit (1 to 24).</param>
        /// <returns> true if command is successful else false.</returns>
        public bool SetHotelingGuest(string userId, bool active, string hotelingHostUserId, bool? associationLimitEnabled, int? associationLimitInHours)
        {
            // The nullable limit arguments are passed through unchanged, and the 1 to 24 hour
            // range is not checked here.
            return _httpCallServices.SetHotelingGuest(userId, active, hotelingHostUserId, associationLimitEnabled, associationLimitInHours);
        }

        /// <summary>
        /// Obtain the current settings of a subscriber's Hoteling Host service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <returns>Returns the Hoteling host.</returns>
        public HotelingHost GetHotelingHost(string userId)
        {
            return _httpCallServices.GetHotelingHost(userId);
        }

        /// <summary>
        /// Sets the current settings of the Hoteling Host service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <param name="active">Host service activation status.</param>
        /// <param name="associationLimitEnabled">When true, a time limit is used for hoteling associations made to the current user.</param>
        /// <param name="associationLimitInHours"> Number of hours used for the association limit (1 to 24).</param>
        /// <returns>true if command is successful else false.</returns>
        public bool SetHotelingHost(string userId, bool active, bool? associationLimitEnabled, int? associationLimitInHours)
        {
            return _httpCallServices.SetHotelingHost(userId, active, associationLimitEnabled, associationLimitInHours);
        }

        /// <summary>
        /// Removes the user from the position of hoteling host and cancels the association.
        /// </summary>
        /// <param name="userId">The ID of the user where setting is made.</param>
        /// <returns>true on succes else false</returns>
        public bool RemoveAssociationFromHost(string userId)
        {
            return _httpCallServices.RemoveAssociationFromHost(userId);
        }

        /// <summary>
        /// Obtain the current settings of a subscriber’s Call Transfer service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <returns> Returns the CallCallTransferSettings.</returns>
        public CallCallTransferSettings GetCallTransferSettings(string userId)
        {
            return _httpCallServices.GetCallTransferSettings(userId);
        }

        /// <summary>
        /// Sets the current settings of the Call Transfer service.
        /// </summary>
        /// <param name="userId"> The ID of the user where setting is made.</param>
        /// <param name="active"> Active Status of the ServiceInfo object.</param>
        /// <param name="recallNumberOfRings"> The value in which the BroadWorks server uses to ring the subscriber after receiving a return call.</param>
        /// <param name="campCallOnBusyActivated">  Enables or disables the call placed on hold by call transfer feature to deliver a Camp-On call when the transferred call is busy.</param>
        /// <param name="secondsReturnCallOnCamp">The value in which the BroadWorks server qualifies a call as a return call on a camped call.</param>
        /// <param name="breakthroughDiversionOnBlindtransfer">Activates or Inhibits the breakthrough of diversion inhibitor when user initiated a blind transfer operation.</param>
        /// <param name="breakthroughDiversionOnConsulttransfer">Activates or Inhibits the breakthrough of diversion inhibitor when user initiated a consult transfer operation.</param>
        /// <returns>true if command is successful else false.</returns>
        public bool SetCallTransferSettings(string userId, bool active, int? recallNumberOfRings, bool? campCallOnBusyActivated,
            int? secondsReturnCallOnCamp, bool? breakthroughDiversionOnBlindtransfer, bool? breakthroughDiversionOnConsulttransfer)
        {
            // The optional settings are passed through as nullable values. What a null means is up
            // to the HTTP layer.
            return _httpCallServices.SetCallTransferSettings(userId, active, recallNumberOfRings, campCallOnBusyActivated, secondsReturnCallOnCamp,
                breakthroughDiversionOnBlindtransfer, breakthroughDiversionOnConsulttransfer);
        }

        /// <summary>
        /// Gets a list of services and their status: on or off
        /// </summary>
        /// <param name="userId">The user ID to get the services from</param>
        /// <returns>A list with all services and details</returns>
        public Dictionary<string, string> GetServices(string userId)
        {
            return _httpCallServices.GetServices(userId);
        }

        /// <summary>
        /// Sets the call recording configuration of a user.
        /// </summary>
        /// <param name="userId">The ID of the user where setting is made.</param>
        /// <param name="recordingConfig">The new recording configuration.</param>
        /// <returns>true if command is successful else false.</returns>
        public bool SetCallRecordingConfig(string userId, RecordingConfig recordingConfig)
        {
            return _httpCallServices.SetCallRecordingConfig(userId, recordingConfig);
        }

        /// <summary>
        /// Obtain the call recording configuration of a user.
        /// </summary>
        /// <param name="userId">The ID of the user to get the configuration for.</param>
        /// <returns>Returns the recording configuration.</returns>
        public RecordingConfig GetCallRecordingConfig(string userId)
        {
            return _httpCallServices.GetCallRecordingConfig(userId);
        }

        #endregion
    }
}
