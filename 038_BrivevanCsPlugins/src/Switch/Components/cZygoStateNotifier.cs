/*
 * Publishes the own user's switch state as "zydesk.status" presence notifications, whose data is
 * an XML ZydeskState document. Init hooks the presence client's disconnect event and the
 * connection manager's state and switch-link events, then starts a one-shot 50-second timer. Each
 * state event and each timer expiry runs PublishState. PublishState stops the timer, picks the
 * Switch or Contactcenter type, builds the XML from the user's current state and sends it, then
 * restarts the timer unless the controller is closing. Before the presence client disconnects, an
 * Offline/NotInitialized notice is sent and the timer is stopped. The component returns itself as
 * its own data.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.User;
using System.Xml;
using Brivevan.Cs.Mod.Presence.PresenceClient.Data;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Config;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    class cZygoStateNotifier : FeatureComponent<cZygoStateNotifier>
    {
        /// <summary>
        /// Selects the text of the Type element; both values are handled in each BuildDataString
        /// switch.
        /// </summary>
        public enum NotifierType
        {
            Contactcenter, Switch
        }

        public const string TYPE = "zydesk.status";

        private const string LOGID = "ZygoStateNotifier";

        private PresenceClient presenceClient;
        private IConnectionManager connectionManager;
        private UserBaseProvider userBaseProvider;
        /// <summary>
        /// A one-shot timer: AutoReset is off, so it fires again only after PublishState restarts
        /// it.
        /// </summary>
        private System.Timers.Timer timer;
        private Controller controller;
        private SwitchConfig switchconfig;

        public cZygoStateNotifier()
            : base(new FeatureLicense[] { ConfFeatureId.Switch })
        {
            RequireFeatureComponent<PresenceClient, cPresenceClient>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequirePreComponent<Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
            RequireFeatureComponent<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig, cSwitchConfig>();
        }

        protected override void Init(out cZygoStateNotifier data)
        {
            // The component is its own data object, so the fields set below are what the later
            // event handlers use.
            data = this;
            presenceClient = GetArgument<PresenceClient>();
            connectionManager = GetArgument<IStateMachine>().ConnectionManager;
            userBaseProvider = GetArgument<UserBaseProvider>();
            controller = GetArgument<Controller>();

            presenceClient.BeforeDisconnect += new EventHandler(presenceClient_BeforeDisconnect);
            connectionManager.ConnectionStateChanged += new EventHandler(OwnUserProxy_SwitchUserStateChanged);
            connectionManager.OwnUserProxy.SwitchLinkChanged += new EventHandler(OwnUserProxy_SwitchLinkChanged);
            // 50000 ms: with no state change, a notification goes out 50 seconds after the last
            // publish, because PublishState stops the timer and then restarts it.
            timer = new System.Timers.Timer(50000);
            timer.AutoReset = false;
            timer.Elapsed += WorkerWrapper.PrepareTimerElapsed(timer_Elapsed).Invoke;
            timer.Start();
            switchconfig = GetArgument<SwitchConfig>(); 
        }

        private void OwnUserProxy_SwitchLinkChanged(object sender, EventArgs e)
        {
            PublishState();
        }

        /// <summary>
        /// Sends Closed-Chunk
        /// </summary>
        void presenceClient_BeforeDisconnect(object sender, EventArgs e)
        {
            // Uses the same id encoding as BuildStateObject, so the offline notice carries the id
            // of the periodic updates.
            string id = ZygoEncoder.ZygoEncode(userBaseProvider.OwnUser.Dn);

            // Unlike PublishState, this test ignores IsServiceCenter: a service-center user who is
            // neither a contact-center user nor an agent is reported as Switch here.
            if (connectionManager.OwnUser.IsContactCenterUser || connectionManager.StateMachine.IsContactcenterAgent)
            {
                // Uses the overload that takes explicit state values, so Offline and
                // NotInitialized replace the user's live state.
                presenceClient.SendNotify(new PresenceData(TYPE, id, BuildDataString(NotifierType.Contactcenter, connectionManager.OwnUser, SwitchUserState.Offline, SwitchUserWorkState.NotInitialized)));
            }
            else
            {
                presenceClient.SendNotify(new PresenceData(TYPE, id, BuildDataString(NotifierType.Switch, connectionManager.OwnUser, SwitchUserState.Offline, SwitchUserWorkState.NotInitialized)));
            }
            // Stopping the timer keeps its expiry from publishing the live state after the Offline
            // notice.
            timer.Stop();
        }

        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            PublishState();
        }

        void OwnUserProxy_SwitchUserStateChanged(object sender, EventArgs e)
        {
            PublishState();
        }

        /// <summary>
        /// Sends update-Chunk
        /// </summary>
        private void PublishState()
        {
            // The timer is restarted at the end, so the 50-second interval counts from this
            // publish.
            timer.Stop();
            PresenceData data;
            NotifierType notifierType;

            // Contactcenter is chosen when the user is a contact-center user, the state machine is
            // a service center, or it is a contact-center agent. Example: IsContactCenterUser
            // false and IsServiceCenter true gives !(true && false) = true, so Contactcenter.
            // Switch is chosen only when all three are false.
            if (!(!connectionManager.OwnUser.IsContactCenterUser && !connectionManager.StateMachine.IsServiceCenter) || connectionManager.StateMachine.IsContactcenterAgent)
            {
                notifierType = NotifierType.Contactcenter;
            }
            else
            {
                notifierType = NotifierType.Switch;
            }
            data = BuildStateObject(notifierType, connectionManager.OwnUser);

            // Only SocketException is caught and logged; any other exception leaves the method
            // before the timer restart below.
            try
            {
                Log.LogOkLowLevel(LOGID, string.Format("PublishState, notifierType = {0}", notifierType));
                presenceClient.SendNotify(data);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                Log.LogExceptionMiddleLevel(LOGID, "Exception caught publishing state: " + data.Data, e);
            }
            // While the controller is closing, the timer stays stopped, which ends the periodic
            // publishing.
            if (!controller.Closing)
            {
                timer.Start();
            }
        }

        /// <summary>
        /// Builds the same ZydeskState layout as the two-argument overload, but uses the given
        /// state and work state instead of the user's own, and writes a zero-padded time.
        /// </summary>
        private string BuildDataString(NotifierType type, SwitchUser user, SwitchUserState state, SwitchUserWorkState workstate)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement ZyNode = (XmlElement)doc.AppendChild(doc.CreateElement("ZydeskState"));

            // Children are appended in a fixed order: Type, Federate, State, WorkState, Time, then
            // the caller lookup elements.
            XmlElement Type = (XmlElement)ZyNode.AppendChild(doc.CreateElement("Type"));

            switch (type)
            {
                case NotifierType.Switch:
                    Type.InnerText = "Switch";
                    break;
                case NotifierType.Contactcenter:
                    Type.InnerText = "Contactcenter";
                    break;
            }
            XmlElement Federate = (XmlElement)ZyNode.AppendChild(doc.CreateElement("Federate"));
            // Federate carries LyncConfig.SwitchSetOcsStatus as "True" or "False", and "False"
            // when no LyncConfig is set.
            if (switchconfig.LyncConfig != null)
                Federate.InnerText = switchconfig.LyncConfig.SwitchSetOcsStatus.ToString();
            else
                Federate.InnerText = false.ToString();
            

            XmlElement The_state = (XmlElement)ZyNode.AppendChild(doc.CreateElement("State"));
            The_state.InnerText = state.ToString();
            XmlElement Work_State = (XmlElement)ZyNode.AppendChild(doc.CreateElement("WorkState"));
            Work_State.InnerText = workstate.ToString();
            XmlElement Time = (XmlElement)ZyNode.AppendChild(doc.CreateElement("Time"));
            // The separators are escaped so they stay a literal / and : in any culture; a day of 5
            // and an hour of 9 render as "05" and "09".
            Time.InnerText = DateTime.Now.ToString("dd\\/MM\\/yyyy HH\\:mm\\:ss");

            AppendCallerLookupInfo(user, ref doc, ref ZyNode);

            return doc.OuterXml;

        }

        /// <summary>
        /// Wraps the XML built from the user's current state into a PresenceData under TYPE, keyed
        /// by the encoded Dn of UserBaseProvider's own user.
        /// </summary>
        private PresenceData BuildStateObject(NotifierType type, SwitchUser user)
        {
            string id = ZygoEncoder.ZygoEncode(userBaseProvider.OwnUser.Dn);

            return new PresenceData(TYPE, id, this.BuildDataString(type, user));
        }

        private string BuildDataString(NotifierType type, SwitchUser user)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement ZyNode = (XmlElement)doc.AppendChild(doc.CreateElement("ZydeskState"));

            XmlElement Type = (XmlElement)ZyNode.AppendChild(doc.CreateElement("Type"));

            switch (type)
            {
                case NotifierType.Switch:
                    Type.InnerText = "Switch";
                    break;
                case NotifierType.Contactcenter:
                    Type.InnerText = "Contactcenter";
                    break;
            }
            XmlElement Federate = (XmlElement)ZyNode.AppendChild(doc.CreateElement("Federate"));
            if (switchconfig.LyncConfig != null)
                Federate.InnerText = switchconfig.LyncConfig.SwitchSetOcsStatus.ToString();
            else
                Federate.InnerText = false.ToString();
            XmlElement state = (XmlElement)ZyNode.AppendChild(doc.CreateElement("State"));
            state.InnerText = user.State.ToString();
            XmlElement workstate = (XmlElement)ZyNode.AppendChild(doc.CreateElement("WorkState"));
            workstate.InnerText = user.WorkState.ToString();

            XmlElement Time = (XmlElement)ZyNode.AppendChild(doc.CreateElement("Time"));
            DateTime cur = DateTime.Now;
            // The local-time parts are joined without padding, so a day of 5 and a minute of 7
            // appear as "5" and "7", unlike the padded format in the other overload.
            Time.InnerText = cur.Day + "/" + cur.Month + "/" + cur.Year + " " + cur.Hour + ":" + cur.Minute + ":" + cur.Second;
            AppendCallerLookupInfo(user, ref doc, ref ZyNode);

            return doc.OuterXml;
        }

        /// <summary>
        /// Appends CallerNo, CallingNo, IsTalking, ReceptionistEmail, ReceptionistName and
        /// ReceptionistNo to zd, in that order; any value not set from a transfer channel stays an
        /// empty string.
        /// </summary>
        private void AppendCallerLookupInfo(SwitchUser user, ref XmlDocument doc, ref XmlElement zd)
        {
            string callerNo="";
            string callingNo="";
            string queueNo = "";
            string isTalking = "";

            // IsTalking comes from the connection manager's own user proxy, not from the user
            // argument, and is written as the text "True" or "False".
            bool hasSwitchLink = connectionManager.OwnUserProxy.OwnUser.HasSwitchLink;

            if (hasSwitchLink)
            {
                isTalking = "True";
            }
            else
            {
                isTalking = "False";
            }

            // An incoming transfer channel takes precedence, and the outgoing channel is read only
            // when there is none; with neither, CallerNo, CallingNo and ReceptionistNo stay empty.
            if (user.HasIncommingTransferChannel)
            {
                callerNo = user.IncommingTransferChannel.OrigCallerNumber.CallInformation(user.IncommingTransferChannel.ZapZyTag).Number;
                // With an incoming channel, ReceptionistNo holds the last queue's number and
                // CallingNo stays empty.
                queueNo = user.IncommingTransferChannel.LastQueue.QueueNumber;
                
            }
            else if (user.HasOutgoingTransferChannel)
            {
                callingNo = user.OutgoingTransferChannel.ReceiverDestination.Extension;
                // With an outgoing channel, CallingNo is the receiver's extension and
                // ReceptionistNo takes the original caller's extension, while CallerNo stays
                // empty.
                queueNo = user.OutgoingTransferChannel.OrigCallerNumber.Extension;
            }

            XmlElement callerNoNode = (XmlElement)zd.AppendChild(doc.CreateElement("CallerNo"));
            callerNoNode.InnerText = callerNo;
            XmlElement callingNoNode = (XmlElement)zd.AppendChild(doc.CreateElement("CallingNo"));
            callingNoNode.InnerText = callingNo;
            XmlElement isTalkingNode = (XmlElement)zd.AppendChild(doc.CreateElement("IsTalking"));
            isTalkingNode.InnerText = isTalking;
            XmlElement userEmail = (XmlElement)zd.AppendChild(doc.CreateElement("ReceptionistEmail"));
            // The email and the name come from UserBaseProvider's own user, whatever user was
            // passed in.
            userEmail.InnerText = userBaseProvider.OwnUser.Smtp;
            XmlElement userName = (XmlElement)zd.AppendChild(doc.CreateElement("ReceptionistName"));
            userName.InnerText = userBaseProvider.OwnUser.DisplayName;
            XmlElement queueNode = (XmlElement)zd.AppendChild(doc.CreateElement("ReceptionistNo"));
            queueNode.InnerText = queueNo;
        }
    }
}
