/*
 * Turns agent-state changes and server system messages into WPF warning dialogs, and applies the
 * user's answers back to the state machine, the connections or the application's lifetime. The
 * constructor subscribes to SystemMessages and StateMachine.StateChanged; each handler starts its
 * own thread, and the dialog code then runs on the UI thread through a synchronous
 * Dispatcher.Invoke. Most dialog kinds are kept in their own field, and a dialog is only created
 * while the previous one of that kind is not visible. Dialogs that end the session disconnect
 * first, then start a one-shot timer and set terminate, so the application is closed a second
 * later. Before each dialog is positioned, WarningLocationEvent is raised, and the dialog is
 * centred on the NonWPFOwner bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Operator;
using static Brivevan.Cs.Lib.Data.Log;

namespace StateMachine.StateMachineHelpers
{
    /// <summary>
    /// Holds one field per dialog kind, a shutdown timer and two flags; the public Show methods may
    /// also be called directly by other code besides the event handlers.
    /// </summary>
    public class StateMachineWarnings
    {
        /// <summary>
        /// Each field keeps the last dialog of its kind; the IsVisible check on it stops a second
        /// copy from opening while one is on screen.
        /// </summary>
        private WarningControl loginControl;
        private WarningControl unavailableControl;
        private WarningControl logoutControl;
        private WarningControl multiloginControl;
        private WarningControl followMeControl;
        private WarningControl supervisorLogin;
        private WarningControl supervisorLogout;
        private WarningControl dialFailedControl;
        private WarningControl breakThroughControl;
        private WarningControl tryingMessage;
        private WarningControl unsubscribeMessage;
        private WarningControl unmonitoredMessage;

        private IConnectionStatus connectionStatus;
        private IApplicationController controller;
        /// <summary>
        /// One-shot timer whose Elapsed handler closes the application when terminate is set.
        /// </summary>
        private System.Timers.Timer ticktick;

        /// <summary>
        /// Screen bounds of the owning window, used by SetWarningPosition to centre each dialog;
        /// they can be updated by WarningLocationEvent handlers, which run just before positioning.
        /// </summary>
        public int NonWPFOwnerLeft { get; set; }
        public int NonWPFOwnerWidth { get; set; }
        public int NonWPFOwnerTop { get; set; }
        public int NonWPFOwnerHeight { get; set; }

        private StateMachine StateMachine { get; set; }

        private IStateMachineMessageLang StateMachineMessageLang { get; set; }

        /// <summary>
        /// Set by every path that ends the session; Boom closes the application only when this is
        /// true.
        /// </summary>
        private bool terminate = false;
        /// <summary>
        /// True while the login-conflict dialog is open, or after it was declined; OnStateChanged
        /// then closes the follow-me dialog instead of showing it.
        /// </summary>
        private bool agentAlreadyLoggedIn = false;

        /// <summary>
        /// Raised right before each dialog is positioned, so that a handler can refresh the
        /// NonWPFOwner properties first.
        /// </summary>
        public event EventHandler WarningLocationEvent;

        public StateMachineWarnings(StateMachine statemachine, SystemMessages systemMessages, IConnectionStatus connectionStatus
                                    , IApplicationController controller, IStateMachineMessageLang stateMachineMessageLang)
        {
            StateMachine = statemachine;
            StateMachineMessageLang = stateMachineMessageLang;

            this.connectionStatus = connectionStatus;
            this.controller = controller;
            // Fires once, 1000 ms after Start, because AutoReset is false; it must be started
            // again for each shutdown request.
            ticktick = new System.Timers.Timer() { Interval = 1000, AutoReset = false };
            ticktick.Elapsed += Boom;

            // Both subscriptions are made here and never removed, so this object lives as long as
            // the event sources.
            systemMessages.SystemMessageEvent += OnSystemMessageRecieved;
            StateMachine.StateChanged += OnStateChanged;
        }

        /// <summary>
        /// Timer callback; it runs on a thread-pool thread and closes the application only if a
        /// shutdown path set terminate.
        /// </summary>
        private void Boom(object sender, System.Timers.ElapsedEventArgs e)
        {
            if(terminate)
            {
                controller.CloseApplication();
            }
        }

        /// <summary>
        /// Maps each system-message type to its dialog; types not listed in the switch, and a null
        /// message, are ignored.
        /// </summary>
        private void OnSystemMessageRecieved(object sender, SystemMessageEventArgs e)
        {
            // A new thread is used because Dispatcher.Invoke blocks until the delegate returns,
            // and modal dialogs return only when closed; this keeps the thread that raised the
            // event from waiting on the user.
            new Thread(() =>
            {
                SystemMessage systemMessage = e.SystemMessage;
                if (systemMessage != null)
                {
                    switch (systemMessage.Type)
                    {
                        case SystemMessage.MessageType.BROADCAST:
                            ShowBroadcast(systemMessage.Message);
                            break;
                        case SystemMessage.MessageType.MULTILOGIN:
                            ShowMultilogin(systemMessage.Message);
                            break;
                        case SystemMessage.MessageType.SUPERVISORLOGIN:
                            ShowSupervisorLogin(systemMessage.Message);
                            break;
                        case SystemMessage.MessageType.SUPERVISORLOGOUT:
                            ShowSupervisorLogout(systemMessage.Message);
                            break;
                        case SystemMessage.MessageType.DIALFAILED:
                            ShowDialFailed(systemMessage.Message, systemMessage.List);
                            break;
                        case SystemMessage.MessageType.BREAKTHROUGH:
                            ShowBreakThrough();
                            break;
                        // A warning about unmonitored queues: if the user answers Ok, the agent is
                        // set to Available with an empty reason.
                        case SystemMessage.MessageType.WARNING:
                            if (ShowWarningUnmonitoredQueuesMessage(systemMessage.List) == WarningControl.ResultsWarningDialog.Ok)
                            {
                                StateMachine.SetState(Agent.WorkState.Available, "");
                            }                            
                            break;
                    }
                }
            }).Start();
        }

        /// <summary>
        /// Keeps the follow-me and unavailable dialogs in line with the new state; it runs on its
        /// own thread for the same reason as the system-message handler.
        /// </summary>
        private void OnStateChanged(object sender, StateChangedEventArgs e)
        {
            new Thread(() =>
            {
                State state = e.State;
                // Follow-me is shown only when the state machine is in follow-me and no login
                // conflict is pending; in every other case any open follow-me dialog is closed.
                if (StateMachine.InFollowMe)
                {
                    if (!agentAlreadyLoggedIn)
                    {
                        ShowFollowMe();
                    }
                    else
                    {
                        CloseFollowMe();
                    }
                }
                else
                {
                    CloseFollowMe();
                }

                // NotReady opens the unavailable dialog, the listed states close it, and any other
                // state leaves it as it is.
                switch (e.State.AgentState)
                {
                    case Agent.AgentState.RequestReady:
                    case Agent.AgentState.Ready:
                    case Agent.AgentState.Releasing:
                    case Agent.AgentState.Logout:
                    case Agent.AgentState.InWork:
                    case Agent.AgentState.Transitioning:
                        CloseUnavailable();
                        break;
                    case Agent.AgentState.NotReady:
                        ShowUnavailble();
                        break;
                }
            }).Start();
        }

        /// <summary>
        /// Asks whether to take over a login that is already active elsewhere; message holds the
        /// comma-separated client profiles, which ToClientProfile turns into readable names for the
        /// [otherlogin] placeholder.
        /// </summary>
        public void ShowLoginWaring(int profileId, Agent.WorkState agentWorkState, string agentNumber
                                    , Agent.DistributionMode mode, List<Agent.ClientFeatures> clientFeatures, string message)
        {
            // The follow-me dialog is closed first, and agentAlreadyLoggedIn set below stops state
            // changes from reopening it while this dialog is open.
            CloseFollowMe();
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (loginControl?.IsVisible != true)
                {
                    loginControl = new WarningControl(StateMachineMessageLang.DialogYes, StateMachineMessageLang.DialogNo, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(loginControl);
                    loginControl.SetControl(WarningControl.MessageBoxType.YesNoQuestion, StateMachineMessageLang.LoginTitle
                        , StateMachineMessageLang.LoginMessage.Replace("[otherlogin]", ToClientProfile(message)), true, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(loginControl);
                    agentAlreadyLoggedIn = true;
                    // Yes clears the flag and repeats the login with the same arguments; any other
                    // result disconnects everything and shuts the application down through the
                    // timer.
                    bool? result = loginControl.ShowDialog();
                    if (result.HasValue && result.Value)
                    {
                        agentAlreadyLoggedIn = false;
                        StateMachine.Login(profileId, agentWorkState, agentNumber, mode, clientFeatures);
                    }
                    else
                    {
                        connectionStatus.DisconnectAll();
                        ticktick.Start();
                        terminate = true;
                    }
                }
            }));
        }

        /// <summary>
        /// Asks the agent, who is now NotReady, whether to become Available.
        /// </summary>
        private void ShowUnavailble()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (unavailableControl?.IsVisible != true)
                {
                    LogOkLowLevel("StateMachineWarnings", "ShowUnavailble");
                    unavailableControl = new WarningControl(StateMachineMessageLang.DialogYes, StateMachineMessageLang.DialogNo, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(unavailableControl);
                    unavailableControl.SetControl(WarningControl.MessageBoxType.YesNoQuestion, StateMachineMessageLang.UnavailableTitle,
                                                   StateMachineMessageLang.UnavailableMessage, true, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(unavailableControl);
                    // The dialog can also be closed by CloseUnavailable when the state moves on;
                    // in that case the Unavailable state is sent again only if
                    // StateMachine.AgentState still reads NotReady.
                    bool? result = unavailableControl.ShowDialog();
                    if (result.HasValue && result.Value)
                    {
                        StateMachine.SetState(Agent.WorkState.Available, "");
                    }
                    else
                    {
                        if (StateMachine.AgentState == Agent.AgentState.NotReady)
                        {
                            StateMachine.SetState(Agent.WorkState.Unavailable, "From menu or shortcut");
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Called from the state-change worker thread, so ForceClose is marshalled onto the
        /// dialog's own dispatcher.
        /// </summary>
        private void CloseUnavailable()
        {
            if (unavailableControl?.IsVisible == true)
            {
                LogOkLowLevel("StateMachineWarnings", "CloseUnavailable");
                unavailableControl.Dispatcher.Invoke(new Action(() => unavailableControl.ForceClose()));
            }
        }

        /// <summary>
        /// If the connection is down but still wanted online, the logout is done at once with no
        /// dialog; otherwise the user confirms a logout listing the reasons it would cause.
        /// </summary>
        public void ShowLogoutReason(List<string> reasons)
        {
            if (!connectionStatus.Connected() && connectionStatus.desiredOnline())
            {
                LogWarningLowLevel("StateMachineWarnings", "ShowLogoutReason. No Logout Warning Dialog due to connection lost involuntarily");
                StateMachine.DoLogout();
                return;
            }
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (logoutControl?.IsVisible != true)
                {
                    logoutControl = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(logoutControl);
                    logoutControl.SetControl(WarningControl.MessageBoxType.YesNoQuestion, StateMachineMessageLang.WarningLogoutHeader
                                    , TokenizeReasons(reasons), true, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(logoutControl);
                    bool? result = logoutControl.ShowDialog();
                    // Ok logs out; Cancel keeps the session and reconnects everything if the
                    // connection has dropped in the meantime.
                    if (result.HasValue && result.Value)
                    {
                        StateMachine.DoLogout();
                    }
                    else if (!connectionStatus.Connected())
                    {
                        connectionStatus.ConnectAll();
                    }
                }
            }));
        }

        /// <summary>
        /// Same dialog and text as ShowLogoutReason, and it shares logoutControl, so only one of
        /// the two can be open at a time; Ok shuts the application down through the timer without
        /// disconnecting first, and Cancel does nothing.
        /// </summary>
        public void ShowCloseAppReason(List<string> reasons)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (logoutControl?.IsVisible != true)
                {
                    logoutControl = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(logoutControl);
                    logoutControl.SetControl(WarningControl.MessageBoxType.YesNoQuestion, StateMachineMessageLang.WarningLogoutHeader
                                    , TokenizeReasons(reasons), true, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(logoutControl);
                    bool? result = logoutControl.ShowDialog();
                    if (result.HasValue && result.Value)
                    {
                        ticktick.Start();
                        terminate = true;
                    }
                }
            }));
        }

        /// <summary>
        /// Broadcasts get a new, unstored, modeless dialog each time, so several can be open
        /// together and none is closed by this class.
        /// </summary>
        private void ShowBroadcast(string message)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                WarningControl broadcastControl = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                OnWarningLocationEvent();
                SetWarningPosition(broadcastControl);
                broadcastControl.SetControl(WarningControl.MessageBoxType.OkOnly, StateMachineMessageLang.BroadcastTitle, message, false, false, true);
                System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(broadcastControl);
                broadcastControl.Show();
            }));
        }

        /// <summary>
        /// No visibility guard here: each multi-login message disconnects everything, shows a modal
        /// notice and, once it is closed, shuts the application down.
        /// </summary>
        private void ShowMultilogin(string message)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                multiloginControl = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                OnWarningLocationEvent();
                SetWarningPosition(multiloginControl);
                multiloginControl.SetControl(WarningControl.MessageBoxType.OkOnly, StateMachineMessageLang.MultiLoginTitle
                                             , StateMachineMessageLang.MultiLoginMessage.Replace("[otherlogin]", ToClientProfile(message)), false, false, true);
                System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(multiloginControl);
                connectionStatus.DisconnectAll();
                multiloginControl.ShowDialog();
                ticktick.Start();
                terminate = true;
            }));
        }

        /// <summary>
        /// Modeless notice naming the supervisor who logged in; it does not block and changes no
        /// state.
        /// </summary>
        public void ShowSupervisorLogin(string supervisor)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (supervisorLogin?.IsVisible != true)
                {
                    supervisorLogin = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(supervisorLogin);
                    supervisorLogin.SetControl(WarningControl.MessageBoxType.OkOnly, StateMachineMessageLang.SupervisorLoginTitle
                        , StateMachineMessageLang.SupervisorLoginMessage.Replace("[supervisor]", supervisor), false, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(supervisorLogin);
                    supervisorLogin.Show();
                }

            }));
        }

        /// <summary>
        /// Disconnects before the modal notice is shown; after the user closes it, the application
        /// is shut down through the timer.
        /// </summary>
        public void ShowSupervisorLogout(string supervisor)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (supervisorLogout?.IsVisible != true)
                {
                    supervisorLogout = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(supervisorLogout);
                    supervisorLogout.SetControl(WarningControl.MessageBoxType.OkOnly, StateMachineMessageLang.SupervisorLogoutTitle
                                                , StateMachineMessageLang.SupervisorLogoutMessage.Replace("[supervisor]", supervisor), false, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(supervisorLogout);
                    connectionStatus.DisconnectAll();
                    supervisorLogout.ShowDialog();
                    ticktick.Start();
                    terminate = true;
                }
            }));
        }

        /// <summary>
        /// Application.Current is checked for null here, so nothing is shown when no WPF
        /// application exists; confirming leaves follow-me.
        /// </summary>
        private void ShowFollowMe()
        {
            System.Windows.Application.Current?.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (followMeControl?.IsVisible != true)
                {
                    followMeControl = new WarningControl(StateMachineMessageLang.LeaveFollowMe, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(followMeControl);
                    followMeControl.SetControl(WarningControl.MessageBoxType.WarningOkCancel, StateMachineMessageLang.FollowMeHeader, StateMachineMessageLang.FollowMe, false, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(followMeControl);
                    bool? result = followMeControl.ShowDialog();
                    if (result.HasValue && result.Value)
                    {
                        StateMachine.ExitFollowMe();
                    }
                }
            }));
        }

        /// <summary>
        /// Same cross-thread close as CloseUnavailable; does nothing when no follow-me dialog is
        /// visible.
        /// </summary>
        private void CloseFollowMe()
        {
            if (followMeControl?.IsVisible == true)
            {
                followMeControl.Dispatcher.Invoke(new Action(() => followMeControl.ForceClose()));
            }
        }

        /// <summary>
        /// Maps a dial-failure code to localised text, ignoring case, with both noanswer and
        /// no_answer accepted; an unknown code is logged and gives an empty string, and a null code
        /// throws on ToLower.
        /// </summary>
        private string TokenizeDialReason(string reasonCode)
        {
            string reason = "";
            switch (reasonCode.ToLower())
            {
                case "busy":
                    reason = StateMachineMessageLang.DailFailedBusy;
                    break;
                case "noanswer":
                case "no_answer":
                    reason = StateMachineMessageLang.DailFailedNoAnswer;
                    break;
                case "unavailable":
                    reason = StateMachineMessageLang.DialFailedUnavailable;
                    break;
                default:
                    LogWarningLowLevel("StateMachineWarnings", "TokenizeDialReason. Reason NOT tokenized: " + reasonCode);
                    break;
            }
            return reason;
        }

        /// <summary>
        /// Builds a title line followed by one "- reason" line for each code that maps to text; for
        /// example ["BUSY", "odd"] yields the title, then "- " plus the busy text, and "odd" is
        /// dropped.
        /// </summary>
        private string SetListReasons(string mainTitle, List<string> reasonCodes)
        {
            StringBuilder reasonsBuilder = new StringBuilder();
            reasonsBuilder.AppendLine(mainTitle);
            foreach (var reasonCode in reasonCodes)
            {
                var reason = TokenizeDialReason(reasonCode);
                if (!string.IsNullOrEmpty(reason))
                {
                    reasonsBuilder.AppendLine("- " + reason);
                }
            }
            return reasonsBuilder.ToString();
        }

        /// <summary>
        /// Modeless dial-failure notice: [number] in the message template is replaced by message,
        /// and the reason list is appended below it.
        /// </summary>
        private void ShowDialFailed(string message, List<string> reasons)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (dialFailedControl?.IsVisible != true)
                {
                    dialFailedControl = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(dialFailedControl);
                    dialFailedControl.SetControl(WarningControl.MessageBoxType.YesNoQuestion, StateMachineMessageLang.DialFailedTitle
                        , SetListReasons(StateMachineMessageLang.DialFailedMessage.Replace("[number]", message), reasons), false, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(dialFailedControl);
                    dialFailedControl.Show();
                }
            }));
        }

        /// <summary>
        /// Shows the break-through question modally and returns its result once it closes; if one
        /// is already visible, no new dialog opens and the open dialog's current result is
        /// returned.
        /// </summary>
        public WarningControl.ResultsWarningDialog ShowBreakThrough()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (breakThroughControl?.IsVisible != true)
                {
                    breakThroughControl = new WarningControl(StateMachineMessageLang.DialogYes, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(breakThroughControl);
                    breakThroughControl.SetControl(WarningControl.MessageBoxType.WarningOkCancel, StateMachineMessageLang.BreakThrough, StateMachineMessageLang.BreakThroughQuestion, true, true, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(breakThroughControl);
                    breakThroughControl.ShowDialog();
                }
            }));
            // Invoke is synchronous, so the dialog has already closed here unless it was already
            // open when this call was made; a null field at this point would throw.
            return breakThroughControl.ResultWarningDialog;
        }

        /// <summary>
        /// Shows a modeless "trying" notice and returns the control, so the caller can close it; if
        /// one is already visible, that same control is returned.
        /// </summary>
        public WarningControl ShowTryingMessage()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (tryingMessage?.IsVisible != true)
                {
                    tryingMessage = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(tryingMessage);
                    tryingMessage.SetControl(WarningControl.MessageBoxType.OkOnly, StateMachineMessageLang.BreakThrough, StateMachineMessageLang.TryingMessage, false, false, false);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(tryingMessage);
                    tryingMessage.Show();
                }
            }));
            return tryingMessage;
        }


        /// <summary>
        /// Modal question built from the last-user-queue text and the queue names; the caller gets
        /// the dialog's result.
        /// </summary>
        public WarningControl.ResultsWarningDialog ShowWarningUnsubscribeQueuesMessage(List<string> queuesNames)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (unsubscribeMessage?.IsVisible != true)
                {
                    unsubscribeMessage = new WarningControl(StateMachineMessageLang.DialogOk, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(unsubscribeMessage);
                    unsubscribeMessage.SetControl(WarningControl.MessageBoxType.YesNoQuestion, StateMachineMessageLang.AdministerQueueMessage
                                                   , SetListQueuesNames(StateMachineMessageLang.WarningLastUserQueue, queuesNames), true, false, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(unsubscribeMessage);
                    unsubscribeMessage.ShowDialog();
                }
            }));
            return unsubscribeMessage.ResultWarningDialog;
        }

        /// <summary>
        /// Modal warning listing queues that nobody monitors; its result decides, in the WARNING
        /// branch of OnSystemMessageRecieved, whether the agent goes Available.
        /// </summary>
        public WarningControl.ResultsWarningDialog ShowWarningUnmonitoredQueuesMessage(List<string> queuesNames)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(() =>
            {
                if (unmonitoredMessage?.IsVisible != true)
                {
                    unmonitoredMessage = new WarningControl(StateMachineMessageLang.DialogYes, StateMachineMessageLang.DialogCancel, StateMachineMessageLang.DialogNo);
                    OnWarningLocationEvent();
                    SetWarningPosition(unmonitoredMessage);
                    unmonitoredMessage.SetControl(WarningControl.MessageBoxType.WarningOkCancel, StateMachineMessageLang.WarningQueuesUnmonitoredTitle
                                                   , SetListQueuesNames(StateMachineMessageLang.WarningQueuesUnmonitored, queuesNames), false, true, true);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(unmonitoredMessage);
                    unmonitoredMessage.ShowDialog();
                }
            }));
            return unmonitoredMessage.ResultWarningDialog;
        }

        /// <summary>
        /// Title line, then one "•name" line for each queue, with every line ended by
        /// Environment.NewLine; an empty list gives only the title line.
        /// </summary>
        private string SetListQueuesNames(string mainTitle, List<string> queuesNames)
        {
            StringBuilder queuesBuilder = new StringBuilder();
            queuesBuilder.AppendLine(mainTitle);
            foreach (var Name in queuesNames)
            {
                queuesBuilder.AppendLine("•" + Name);
            }
            return queuesBuilder.ToString();
        }

        /// <summary>
        /// Maps logout reason codes (matched case-sensitively) to localised lines and drops unknown
        /// codes; for example ["active_calls", "call_on_hold"] gives WarningLogout, a newline,
        /// WarningLogoutReasons, then "\n - " before each of the two texts, while a list with no
        /// known code gives WarningLogout alone.
        /// </summary>
        private string TokenizeReasons(List<string> reasons)
        {
            List<string> reasonsList = new List<string>();

            foreach (var reason in reasons)
            {
                switch (reason)
                {
                    case "will_abandon_queues":
                        reasonsList.Add(StateMachineMessageLang.WillAbandonQueues);
                        break;
                    case "will_abandon_calls":
                        reasonsList.Add(StateMachineMessageLang.WillAbandonCalls);
                        break;
                    case "active_calls":
                        reasonsList.Add(StateMachineMessageLang.ActiveCalls);
                        break;
                    case "call_in_private_queue":
                        reasonsList.Add(StateMachineMessageLang.CallInPrivateQueue);
                        break;
                    case "call_on_hold":
                        reasonsList.Add(StateMachineMessageLang.CallOnHold);
                        break;
                }
            }

            return (reasonsList.Any() == true) ? StateMachineMessageLang.WarningLogout + "\n" + StateMachineMessageLang.WarningLogoutReasons + "\n - " + String.Join("\n - ", reasonsList.ToArray()) : StateMachineMessageLang.WarningLogout;
        }

        /// <summary>
        /// Splits on commas, removes spaces from each entry and maps it to a localised profile
        /// name, then joins the names with ", " in parentheses; for example "MOBILE, WEB_AGENT"
        /// becomes "(mobile text, web agent text)". Unknown entries map to an empty name, an input
        /// that yields no names is returned without parentheses, and null input throws.
        /// </summary>
        private string ToClientProfile(string clientProfile)
        {
            List<string> parts = clientProfile.Split(',').ToList();
            string profileNames = "";
            bool first = true;
            foreach (string subprofile in parts)
            {
                string profileName = "";
                switch (subprofile.Replace(" ", ""))
                {
                    case "MOBILE":
                        profileName = StateMachineMessageLang.MultiLoginMobile;
                        break;
                    case "WEB_OPERATOR":
                        profileName = StateMachineMessageLang.MultiLoginWebOperator;
                        break;
                    case "WEB_AGENT":
                        profileName = StateMachineMessageLang.MultiLoginWebAgent;
                        break;
                    case "SERVICE_CLIENT":
                        profileName = StateMachineMessageLang.MultiLoginServiceClient;
                        break;
                    case "OPERATOR":
                        profileName = StateMachineMessageLang.MultiLoginOperator;
                        break;
                    case "TIME":
                        profileName = StateMachineMessageLang.MultiLoginTime;
                        break;
                    case "SWITCH":
                        profileName = StateMachineMessageLang.MultiLoginAttendantConsole;
                        break;
                    case "SERVICE_CENTER":
                        profileName = StateMachineMessageLang.MultiLoginServiceCenter;
                        break;
                    case "CONTACT_CENTER":
                        profileName = StateMachineMessageLang.MultiLoginContactCenter;
                        break;
                    case "CALL_ACTION":
                        profileName = StateMachineMessageLang.MultiloginCallAction;
                        break;
                }
                if (first)
                {
                    profileNames = profileName;
                    first = false;
                }
                else
                {
                    profileNames += ", " + profileName;
                }
            }
            return (!string.IsNullOrEmpty(profileNames)) ? "(" + profileNames + ")" : profileNames;
        }

        private void OnWarningLocationEvent()
        {
            WarningLocationEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Centres the dialog on the owner using its minimum size, not its rendered size; for
        /// example owner Left 100 and Width 800 with MinWidth 400 gives Left = 100 + (800 - 400) /
        /// 2 = 300, and Top is computed the same way.
        /// </summary>
        private void SetWarningPosition(WarningControl warningControl)
        {
            warningControl.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
            warningControl.Left = (NonWPFOwnerLeft + (((NonWPFOwnerWidth) - warningControl.MinWidth) / 2));
            warningControl.Top = (NonWPFOwnerTop + (((NonWPFOwnerHeight) - warningControl.MinHeight) / 2));
        }
    }
}
