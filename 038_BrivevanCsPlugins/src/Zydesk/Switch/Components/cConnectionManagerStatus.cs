/*
 * Exposes the switch server connection to the main form's connection status list by implementing
 * IConnection over the state machine's connection manager. Init registers this instance with the
 * connection status feature and subscribes to connection manager events. Updates to the own user
 * save the last work state, mode and reason, and Connect sends that saved state back through
 * SetState, while Disconnect requests Shutdown. Connection state changes are passed on through
 * stateChanged. AutoReconnect decides from two state machine global variables whether to
 * reconnect, and resets "unavailable_timer" to Undefined on both paths.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Features = Brivevan.Cs.App.Zydesk.Features;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    internal class cConnectionManagerStatus
        : FeatureComponent<cConnectionManagerStatus>, Brivevan.Cs.Lib.Data.IConnection
    {

        /// <summary>
        /// Licensed for Zeta; the state machine, connection status and language config declared
        /// here are the values Init reads back through GetArgument.
        /// </summary>
        public cConnectionManagerStatus()
            : base(new Brivevan.Cs.App.Zydesk.FeatureLicense[] { App.Zydesk.FeatureLicense.Zeta })
        {
            RequireFeatureComponent<Mod.Switch.IStateMachine, cStateMachine>();
            RequireFeatureComponent<Features.MainForm.ConnectionStatus, Features.MainForm.Components.cConnectionStatus>();
            RequireBackendComponent<Features.Language.Config.LanguageConfig, Features.Language.Components.cLanguageConfig>();
        }


        protected override void Init(out cConnectionManagerStatus data)
        {
            // The component itself serves as the feature data.
            data = this;
            langconf = GetArgument<Features.Language.Config.LanguageConfig>();

            statemachine = GetArgument<Mod.Switch.IStateMachine>();
            connectionManager = statemachine.ConnectionManager;
            status = GetArgument<Features.MainForm.ConnectionStatus>();
            // The same status object is used later by AutoReconnect for ConnectGroup and
            // desiredOnline.
            status.RegisterConnection(this);
            connectionManager.ConnectionStateChanged += new EventHandler(connectionManager_ConnectionStateChanged);

            connectionManager.OwnUserProxy.SwitchUserUpdated += new EventHandler(OwnUserProxy_SwitchUserUpdated);
            connectionManager.LoggedOut += new EventHandler<Mod.Switch.StateMachine.CloseActionEventArgs>(connectionManager_LoggedOut);

        }

        void connectionManager_LoggedOut(object sender, Mod.Switch.StateMachine.CloseActionEventArgs e)
        {
            closeaction = e.CloseAction;
        }

        void OwnUserProxy_SwitchUserUpdated(object sender, EventArgs e)
        {


            // Shutdown updates leave the saved state untouched, so Connect restores the state held
            // before the shutdown; for example, Online followed by Shutdown keeps state as Online.
            if (connectionManager.OwnUser.WorkState == Mod.Switch.SwitchUserWorkState.Shutdown)
            {
                return; // on unwished logout, don't save last state
            }

            closeaction = Mod.Switch.StateMachine.CloseAction.Logout; //2
            state = connectionManager.OwnUser.WorkState;
            mode = connectionManager.OwnUser.Mode;

            // Do_Not_Disturb and Unavailable are saved with the Unknown reason, and every other
            // state with an empty reason.
            switch (state)
            {
                case Mod.Switch.SwitchUserWorkState.Do_Not_Disturb:
                case Mod.Switch.SwitchUserWorkState.Unavailable:
                    { statereason = Mod.Switch.UnavailableReason.Unknown; break; }

                default :
                    { statereason = ""; break; }
            }


        }

        void connectionManager_ConnectionStateChanged(object sender, EventArgs e)
        {
            OnStateChanged();
        }

        #region implement interface IConnection

        private Features.Language.Config.LanguageConfig langconf;

        private Mod.Switch.IConnectionManager connectionManager;
        private Features.MainForm.ConnectionStatus status;
        private Mod.Switch.IStateMachine statemachine;

        public bool Connected
        {
            get { return connectionManager.ConnectedToServer; }
        }

        public string ConnectionDescription
        {
            get { return langconf.EntryString(App.Zydesk.LanguageIdentifiers.SwitchServer); }
        }

        public string ConnectionStatus
        {
            get { return connectionManager.ConnectedToServer ? langconf.EntryString(App.Zydesk.LanguageIdentifiers.Connected) : langconf.EntryString(App.Zydesk.LanguageIdentifiers.Disconnected); }
        }

        /// <summary>
        /// Until the first non-Shutdown update arrives, Connect sends Online with an empty reason.
        /// </summary>
        private Mod.Switch.StateMachine.CloseAction closeaction = Mod.Switch.StateMachine.CloseAction.Logout;   //2
        private string statereason = "";
        private Mod.Switch.SwitchUserWorkState state = Mod.Switch.SwitchUserWorkState.Online;    // 1
        private Mod.Switch.SwitchUserMode mode = Mod.Switch.SwitchUserMode.Busy;       // 2

        public event EventHandler stateChanged;

        /// <summary>
        /// Always reports true with connecting false; when not connected it only requests the saved
        /// state and does not wait for the server.
        /// </summary>
        public bool Connect(out bool connecting)
        {
            connecting = false;

            if (Connected)
            {
                return true;
            }
            else
            {
                // Sends the state and reason saved by OwnUserProxy_SwitchUserUpdated, or the field
                // defaults if no update has arrived yet.
                connectionManager.SwitchUserConnectionStateSetter.SetState(state, statereason);
                return true;
            }
        }

        /// <summary>
        /// The Shutdown update this triggers is ignored by OwnUserProxy_SwitchUserUpdated, so the
        /// state saved before it is kept for the next Connect.
        /// </summary>
        public void Disconnect()
        {
            if (Connected)
            {
                connectionManager.SwitchUserConnectionStateSetter.SetState(Mod.Switch.SwitchUserWorkState.Shutdown , "");
            }
        }

        /// <summary>
        /// A missing internal connection is treated as a reason to request Shutdown, but only if
        /// Connected is still true.
        /// </summary>
        public void CheckConnection()
        {
            if (!connectionManager.HasInternalConnection)
            {
                Disconnect();
            }
        }

        #endregion

        private void OnStateChanged()
        {
            if (stateChanged != null)
            {
                stateChanged(this, EventArgs.Empty);
            }
        }

        static string logId = "ConnectionManagerStatus";

        #region implement interface IConnection

        /// <summary>
        /// The group number passed to status.ConnectGroup after a reconnect.
        /// </summary>
        public int ConnectionGroup
        {
            get { return (int)ConnectionGroups.cAction; }
        }

        /// <summary>
        /// Combines the state last chosen from the menu with the "unavailable_timer" marker; when
        /// the chosen state is Undefined, both normalising branches leave the marker at Undefined,
        /// so the method returns false.
        /// </summary>
        public bool AutoReconnect(out bool connecting)
        {
            connecting = false;
            Log.LogOkLowLevel(logId, string.Format("AutoReconnect. ConnectionDescription = {0}, desiredOnline = {1}", ConnectionDescription, status?.desiredOnline(ConnectionDescription)));


            Mod.Switch.SwitchUserWorkState OldChosenState = Mod.Switch.SwitchUserWorkState.Undefined;
            Mod.Switch.SwitchUserWorkState UnavailableReason = Mod.Switch.SwitchUserWorkState.Undefined;
            statemachine.Core.GetGlobalVar<Mod.Switch.SwitchUserWorkState>("switchuserstate_from_menu", out OldChosenState);
            statemachine.Core.GetGlobalVar<Mod.Switch.SwitchUserWorkState>("unavailable_timer", out UnavailableReason);


            if (OldChosenState == Mod.Switch.SwitchUserWorkState.Undefined && UnavailableReason == Mod.Switch.SwitchUserWorkState.Undefined)
            {
                // work user state not related , maybe another user
                OldChosenState = Mod.Switch.SwitchUserWorkState.Online;
            }
            else if (OldChosenState == Mod.Switch.SwitchUserWorkState.Undefined && UnavailableReason == Mod.Switch.SwitchUserWorkState.Shutdown)
            {
                OldChosenState = Mod.Switch.SwitchUserWorkState.Online;
                UnavailableReason = Mod.Switch.SwitchUserWorkState.Undefined;

            }


            Console.WriteLine("AutoReconnect state {0}", OldChosenState);
            Log.LogOkLowLevel(logId, string.Format("AutoReconnect, state = {0}, unavailablestate = {1}", OldChosenState, UnavailableReason));


            // Reconnects only when the chosen state is Online, Do_Not_Disturb or Unavailable and
            // the marker is Shutdown; for example, Do_Not_Disturb with Shutdown reconnects, while
            // Online with Undefined returns false.
            if ((OldChosenState == Mod.Switch.SwitchUserWorkState.Online ||
                OldChosenState == Mod.Switch.SwitchUserWorkState.Do_Not_Disturb ||
                OldChosenState == Mod.Switch.SwitchUserWorkState.Unavailable) &&
                UnavailableReason == Mod.Switch.SwitchUserWorkState.Shutdown)
            {
                Log.LogOkLowLevel(logId, string.Format("AutoReconnect, (returns true) state = {0}", OldChosenState));

                // Clearing the marker means the next call reads Undefined and returns false unless
                // something sets Shutdown again.
                statemachine.Core.SetGlobalVar<Mod.Switch.SwitchUserWorkState>("unavailable_timer", Mod.Switch.SwitchUserWorkState.Undefined);


                var x = Connect(out connecting);
                // The group connect runs whatever Connect returned, and that result becomes the
                // method's return value.
                status.ConnectGroup(ConnectionGroup);
                Log.LogOkLowLevel(logId, string.Format("AutoReconnect. Group {0} tried reconnected.", ConnectionGroup));

                return x;
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format("AutoReconnect, (returns false) state = {0}", OldChosenState));

                statemachine.Core.SetGlobalVar<Mod.Switch.SwitchUserWorkState>("unavailable_timer", Mod.Switch.SwitchUserWorkState.Undefined);

                return false;
            }

        }

        #endregion
    }
}
