/*
 * Keeps the agent's abilities, login, work state and reason-code prompts in step with the server.
 * UpdateAgentAbilities marks the waited-on abilities as pending and restarts abilityTimer; its
 * elapsed handler runs DoAbilityCalculation, which sets every ability from ExtendedState, Atlas
 * channels and DestinationTarget, then clears the pending flags and signals the events that
 * getters wait on. Requests to AgentManager (login, state, logout, answer) are followed by
 * DisableAbilities, which turns the abilities off and schedules the next calculation. Reason-code
 * prompts set promptingReasonCodes, are shown through ShowReasonCodes in the control or the
 * window, and end in OnReasonCodeAccepted, OnReasonCodeCancelled or the timeout, each of which
 * goes through HideReasonCodes. Server events are forwarded to this class's events and trigger a
 * recalculation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.WpfControls;
using StateMachine.ReasonCodes;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace StateMachine
{
    /// <summary>
    /// The agent's abilities worked out from the current state, channels and targets; login,
    /// state and logout; answering; the reason-code prompts and the handlers that keep the
    /// abilities up to date.
    /// </summary>
    public partial class StateMachine : INotifyPropertyChanged, StateMachineHelpers.ITargetSetter
    {
        /// <summary>
        /// How long an ability read waits for a recalculation that is under way.
        /// </summary>
        private const int AbilityWaitMilliseconds = 1000;

        /// <summary>
        /// Set while the agent's own reason codes for a state change are shown; the chosen reasons
        /// are sent with that state.
        /// </summary>
        private WorkState? pendingStateReasonCodes;

        #region Abilities

        /// <summary>
        /// Logged in, not supervising and not in follow-me.
        /// </summary>
        public bool CanBasic => ExtendedState.LoggedIn && !IsSpying && !ExtendedState.InFollowMe;

        /// <summary>
        /// The getters that call Wait use the pending flag and event that DoAbilityCalculation
        /// clears and sets in its finally block.
        /// </summary>
        public bool CanAnswer { get => Wait(recalcCanAnswerPending, canAnswer_ARE, ref canAnswer); private set => Set(ref canAnswer, value, nameof(CanAnswer)); }
        public bool CanAnswerCC { get => Wait(recalcCanAnswerCCPending, canAnswerCC_ARE, ref canAnswerCC); private set => Set(ref canAnswerCC, value, nameof(CanAnswerCC)); }
        public bool CanEnd { get => Wait(recalcCanEndPending, canEnd_ARE, ref canEnd); private set => Set(ref canEnd, value, nameof(CanEnd)); }
        public bool CanDial { get => Wait(recalcCanDialPending, canDial_ARE, ref canDial); private set => Set(ref canDial, value, nameof(CanDial)); }
        public bool CanHold { get => Wait(recalcHoldPending, canHold_ARE, ref canHold); private set => Set(ref canHold, value, nameof(CanHold)); }
        public bool CanResume { get => Wait(recalcResumePending, canResume_ARE, ref canResume); private set => Set(ref canResume, value, nameof(CanResume)); }
        public bool CanPark { get => Wait(recalcCanParkPending, canPark_ARE, ref canPark); private set => Set(ref canPark, value, nameof(CanPark)); }
        public bool CanWithdraw { get => Wait(recalcCanWithdrawPending, canWithdraw_ARE, ref canWithdraw); private set => Set(ref canWithdraw, value, nameof(CanWithdraw)); }
        public bool CanRetrieve { get => Wait(recalcCanRetrievePending, canRetrieve_ARE, ref canRetrieve); private set => Set(ref canRetrieve, value, nameof(CanRetrieve)); }
        public bool CanTransferUnattended { get => Wait(recalcCanTransferPending, canTransfer_ARE, ref canTransferUnattended); private set => Set(ref canTransferUnattended, value, nameof(CanTransferUnattended)); }
        public bool CanTransferAttended { get => Wait(recalcCanBridgePending, canBridge_ARE, ref canTransferAttended); private set => Set(ref canTransferAttended, value, nameof(CanTransferAttended)); }
        public bool CanToggle { get => Wait(recalcCanTogglePending, canToogle_ARE, ref canToggle); private set => Set(ref canToggle, value, nameof(CanToggle)); }
        public bool CanCallbackListen { get => Wait(recalcCanCallbackListenPending, cnCallbackListen_ARE, ref canCallbackListen); private set => Set(ref canCallbackListen, value, nameof(CanCallbackListen)); }
        public bool CanDialCallback { get => Wait(recalcCanDialCallbackPending, canDialCallback_ARE, ref canDialCallback); private set => Set(ref canDialCallback, value, nameof(CanDialCallback)); }
        public bool CanCamp { get => Wait(recalcCanCampPending, canCamp_ARE, ref canCamp); private set => Set(ref canCamp, value, nameof(CanCamp)); }
        public bool CanEnterFollowMe { get => Wait(recalcCanFollowMePending, canFollowMe_ARE, ref canEnterFollowMe); private set => Set(ref canEnterFollowMe, value, nameof(CanEnterFollowMe)); }
        /// <summary>
        /// The getters from here on, except CanDtmf, return their field at once, because
        /// UpdateAgentAbilities marks no pending flag for them.
        /// </summary>
        public bool CanCloseChat { get => canCloseChat; private set => Set(ref canCloseChat, value, nameof(CanCloseChat)); }
        public bool CanCallbackListenEnd { get => canCallbackListenEnd; private set => Set(ref canCallbackListenEnd, value, nameof(CanCallbackListenEnd)); }
        public bool CanRedirectCallback { get => canRedirectCallback; private set => Set(ref canRedirectCallback, value, nameof(CanRedirectCallback)); }
        public bool CanFinishCallback { get => canFinishCallback; private set => Set(ref canFinishCallback, value, nameof(CanFinishCallback)); }
        public bool CanExtendOffer { get => canExtendOffer; private set => Set(ref canExtendOffer, value, nameof(CanExtendOffer)); }
        public bool CanTransferMailToAgent { get => canTransferMailToAgent; private set => Set(ref canTransferMailToAgent, value, nameof(CanTransferMailToAgent)); }
        public bool CanTransferToVoicemail { get => canTransferToVoicemail; private set => Set(ref canTransferToVoicemail, value, nameof(CanTransferToVoicemail)); }
        public bool CanExitFollowMe { get => canExitFollowMe; private set => Set(ref canExitFollowMe, value, nameof(CanExitFollowMe)); }
        public bool CanExtendWrapup { get => canExtendWrapup; set => Set(ref canExtendWrapup, value, nameof(CanExtendWrapup)); }
        public bool CanSkipWrapup { get => canSkipWrapup; private set => Set(ref canSkipWrapup, value, nameof(CanSkipWrapup)); }
        public bool CanDtmf { get => Wait(recalcCanDtmfPending, canDtmf_ARE, ref canDtmf); private set => Set(ref canDtmf, value, nameof(CanDtmf)); }
        public bool CanOpenSupervisor { get => canOpenSupervisor; private set => Set(ref canOpenSupervisor, value, nameof(CanOpenSupervisor)); }
        public bool CanToggleClientBusy { get => canToggleClientBusy; private set => Set(ref canToggleClientBusy, value, nameof(CanToggleClientBusy)); }
        public bool CanCreateDialout { get => canCreateDialout; private set => Set(ref canCreateDialout, value, nameof(CanCreateDialout)); }

        /// <summary>
        /// Set by UpdateAgentAbilities and cleared by DoAbilityCalculation; volatile so a getter on
        /// another thread reads the latest write.
        /// </summary>
        private volatile bool recalcCanDtmfPending = false;

        /// <summary>
        /// While a recalculation is pending, the read waits (at most a second) for it to finish.
        /// </summary>
        private bool Wait(bool pending, System.Threading.AutoResetEvent recalculated, ref bool value)
        {
            // The result of WaitOne is not checked: after a timeout the value held at that moment
            // is returned.
            if (pending)
                recalculated.WaitOne(AbilityWaitMilliseconds);
            return value;
        }

        private void Set(ref bool field, bool value, string name)
        {
            // Only a real change raises PropertyChanged, so turning off an ability that is already
            // false notifies nobody.
            if (field != value)
            {
                field = value;
                OnPropertyChanged(name);
            }
        }

        /// <summary>
        /// True when the same action was sent less than cooldown ago (a double click).
        /// </summary>
        private bool IsMonkey(DateTime last, TimeSpan cooldown)
        {
            // With a one-second cooldown, a last time 0.4 s ago gives true and one 1.5 s ago gives
            // false.
            return DateTime.Now - last < cooldown;
        }

        /// <summary>
        /// Turns every ability off after an action was sent, so it cannot be sent twice; the next
        /// calculation turns them on again from the state the server reports.
        /// </summary>
        public void DisableAbilities()
        {
            // Each assignment goes through Set, so one PropertyChanged is raised per ability that
            // was true. CanOpenSupervisor and CanToggleClientBusy are not assigned here and keep
            // their value until the next calculation.
            CanAnswer = CanAnswerCC = CanEnd = CanDial = CanHold = CanResume = CanPark = CanWithdraw = CanRetrieve = false;
            CanTransferUnattended = CanTransferAttended = CanToggle = CanCloseChat = CanCallbackListen = CanCallbackListenEnd = false;
            CanDialCallback = CanRedirectCallback = CanFinishCallback = CanExtendOffer = CanTransferMailToAgent = CanTransferToVoicemail = false;
            CanCamp = CanEnterFollowMe = CanExitFollowMe = CanExtendWrapup = CanSkipWrapup = CanDtmf = CanCreateDialout = false;
            UpdateAgentAbilities();
        }

        /// <summary>
        /// Marks the abilities as pending and recalculates them 500 ms later, so a burst of
        /// updates leads to one calculation.
        /// </summary>
        public void UpdateAgentAbilities()
        {
            // The counter is set back to 0 at the end of DoAbilityCalculation.
            pendingCalculations++;
            recalcCanAnswerPending = recalcCanAnswerCCPending = recalcCanEndPending = recalcCanDialPending = recalcHoldPending = true;
            recalcResumePending = recalcCanParkPending = recalcCanWithdrawPending = recalcCanRetrievePending = recalcCanTransferPending = true;
            recalcCanBridgePending = recalcCanTogglePending = recalcCanCallbackListenPending = recalcCanDialCallbackPending = true;
            recalcCanCampPending = recalcCanFollowMePending = recalcCanDtmfPending = true;
            // Stopping and starting restarts the timer's interval, so each call pushes the
            // calculation further back; with no timer nothing is scheduled.
            abilityTimer?.Stop();
            abilityTimer?.Start();
        }

        /// <summary>
        /// The timer's elapsed handler, which does the calculation itself.
        /// </summary>
        private void OnAbilityTimerElapsed(object sender, ElapsedEventArgs e)
        {
            DoAbilityCalculation();
        }

        /// <summary>
        /// Works out every ability from the current state, channels and targets at once.
        /// </summary>
        public void DoAbilityCalculation()
        {
            try
            {
                // The inputs are read once into locals so that all the abilities below are worked
                // out from the same snapshot.
                bool loggedIn = ExtendedState.LoggedIn;
                bool basic = CanBasic;
                // Logged out, the channel list is empty, so every flag derived from channels below
                // is false.
                List<ChannelData> channels = loggedIn ? Atlas.GetActiveChannels() : new List<ChannelData>();
                List<ChannelData> voice = channels.Where(c => c.IsVoice).ToList();
                bool talking = voice.Any(c => c.InState(ChannelState.Talking) || c.InState(ChannelState.Engaged));
                bool held = voice.Any(c => c.InState(ChannelState.Paused) || c.InState(ChannelState.Held));
                bool parked = voice.Any(c => c.InState(ChannelState.Parked));
                // Engaged counts as both talking and endable; a ringing or SPY_CALL voice channel
                // can be ended but is not talking.
                bool endable = voice.Any(c => c.InState(ChannelState.Engaged) || c.InState(ChannelState.Ringing) || c.InState(ChannelState.SPY_CALL));
                bool offered = ExtendedState.HasOfferingChannel || ExtendedState.CallRingingIn || ExtendedState.CallbackOffering || Atlas.GetOfferedChannel() != null;
                Target target = DestinationTarget;
                // A target of type None or Channel does not count, so with a Channel target
                // CanDial, CanTransferUnattended and CanRedirectCallback stay false.
                bool hasTarget = target != null && target.Type != TargetType.None && target.Type != TargetType.Channel;
                bool callback = ExtendedState.HandlingCallback || AcceptedCallbackChannel != null;
                bool wrapup = CurrentState.InAgentState(AgentState.WrapUp);

                // Answering is blocked while a reason-code prompt is open.
                CanAnswer = loggedIn && offered && !promptingReasonCodes;
                // Narrows CanAnswer to the case where ExtendedState reports an offering channel.
                CanAnswerCC = CanAnswer && ExtendedState.HasOfferingChannel;
                CanEnd = loggedIn && endable;
                // Dialling needs CanBasic, a usable target, no voice channel talking or engaged,
                // and no open prompt.
                CanDial = basic && hasTarget && !talking && !promptingReasonCodes;
                CanHold = loggedIn && talking;
                CanResume = loggedIn && held;
                CanPark = basic && talking;
                CanRetrieve = loggedIn && parked;
                // Unlike the other checks, this one scans every channel in Atlas, not just the
                // active list.
                CanWithdraw = loggedIn && Atlas.GetAllChannels().Any(c => c.InState(ChannelState.Transferring) || c.InState(ChannelState.Camped));
                // An unattended transfer needs a talking or held voice channel plus a target;
                // attended transfer and toggle need one talking and one held channel at once, for
                // example a consultation call with the first caller on hold.
                CanTransferUnattended = loggedIn && (talking || held) && hasTarget;
                CanTransferAttended = loggedIn && talking && held;
                CanToggle = loggedIn && talking && held;
                // Voicemail transfer works only toward a User target; camping, below, allows Agent
                // or User.
                CanTransferToVoicemail = loggedIn && talking && target?.Type == TargetType.User;
                CanCamp = basic && talking && (target?.Type == TargetType.Agent || target?.Type == TargetType.User);
                CanDtmf = loggedIn && talking;
                CanExtendOffer = loggedIn && ExtendedState.HasOfferingChannel;
                CanCloseChat = loggedIn && channels.Any(c => c.IsChat);
                CanTransferMailToAgent = loggedIn && channels.Any(c => c.IsMail);
                // CanCallbackListen and CanCallbackListenEnd exclude each other through
                // MessagePlaying.
                CanCallbackListen = loggedIn && (callback || ExtendedState.CallbackOffering) && !ExtendedState.MessagePlaying;
                CanCallbackListenEnd = loggedIn && ExtendedState.MessagePlaying;
                CanDialCallback = loggedIn && callback && !talking;
                CanRedirectCallback = loggedIn && callback && hasTarget;
                // An offered callback can be finished only when ExtendedState holds its ZyTag.
                CanFinishCallback = loggedIn && (callback || (ExtendedState.CallbackOffering && !string.IsNullOrEmpty(ExtendedState.CallbackOfferingZyTag)));
                CanEnterFollowMe = basic && !talking;
                CanExitFollowMe = loggedIn && ExtendedState.InFollowMe;
                // Extend and skip share the same rule: logged in, in wrap-up and not in follow-me.
                CanExtendWrapup = loggedIn && wrapup && !ExtendedState.InFollowMe;
                CanSkipWrapup = loggedIn && wrapup && !ExtendedState.InFollowMe;
                // These three depend only on being logged in.
                CanOpenSupervisor = loggedIn;
                CanToggleClientBusy = loggedIn;
                CanCreateDialout = loggedIn;
            }
            catch (Exception ex)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(LogId, "DoAbilityCalculation failed", ex);
            }
            finally
            {
                // Runs after a failure too, so readers waiting in Wait are released instead of
                // waiting out their full timeout.
                recalcCanAnswerPending = recalcCanAnswerCCPending = recalcCanEndPending = recalcCanDialPending = recalcHoldPending = false;
                recalcResumePending = recalcCanParkPending = recalcCanWithdrawPending = recalcCanRetrievePending = recalcCanTransferPending = false;
                recalcCanBridgePending = recalcCanTogglePending = recalcCanCallbackListenPending = recalcCanDialCallbackPending = false;
                recalcCanCampPending = recalcCanFollowMePending = recalcCanDtmfPending = false;
                foreach (var are in new[] { canAnswer_ARE, canAnswerCC_ARE, canEnd_ARE, canDial_ARE, canHold_ARE, canResume_ARE, canPark_ARE, canWithdraw_ARE,
                    canRetrieve_ARE, canTransfer_ARE, canBridge_ARE, canToogle_ARE, cnCallbackListen_ARE, canDialCallback_ARE, canCamp_ARE, canFollowMe_ARE, canDtmf_ARE })
                    are.Set();
                pendingCalculations = 0;
            }
        }

        #endregion

        #region Login, state and logout

        /// <summary>
        /// Starts a fresh session in workState: subscriptions are set and the agent logged in with
        /// the last used number, scopes and features. Queues the agent had left are left again.
        /// An agent logged in elsewhere is asked whether to take over.
        /// </summary>
        public void SafeLogin(WorkState workState, DistributionMode mode)
        {
            // Without a connection no request is sent; conncetionlost is set for code elsewhere to
            // act on.
            if (!Connected)
            {
                LogOk("SafeLogin request cancelled, not connected to Gatekeeper");
                conncetionlost = true;
                return;
            }

            // Stored before the request, so these become the last-used values whatever the server
            // answers.
            AgentWorkStateLostOrDefault = workState;
            DistributionModeLastOrDefault = mode;
            var beforeLogin = new BeforeLoginEventArgs();
            // Handlers may fill UnsubQueues; they are left again only after a successful login.
            BeforeLogin?.Invoke(this, beforeLogin);

            // A last scope of NONE falls back to the agentScope or queueScope field.
            AgentScope aScope = AgentScopeLastOrDefault != AgentScope.NONE ? AgentScopeLastOrDefault : agentScope;
            QueueScope qScope = QueueScopeLastOrDefault != QueueScope.NONE ? QueueScopeLastOrDefault : queueScope;
            // The number is the last used one, else the own user's short number, else an empty
            // string.
            string number = !string.IsNullOrEmpty(AgentNumberLastOrDefault) ? AgentNumberLastOrDefault : UserBaseProvider.OwnUser.ShortPhonenumber ?? "";
            // Client features are copied from the last-used list only when none are set yet.
            if (ClientFeatures == null)
                ClientFeatures = new List<Agent.ClientFeatures>(ClientFeaturesLastOrDefault);
            List<Agent.ClientFeatures> features = ClientFeatures;

            LogOk($"SafeLogin. WorkState: {workState}, DistributionMode: {mode}, Number: {number}");
            // The pending values are set before the request so the state shows the login in
            // progress.
            ExtendedState.PendingLoggedIn = true;
            ExtendedState.PendingAgentWorkState = workState;
            AgentManager.SafeLogin(ProfileId, aScope, qScope, workState, number, mode, features, result =>
            {
                if (result.Ok)
                {
                    // A null UnsubQueues is treated as empty; afterwards the current queue list is
                    // fetched again.
                    foreach (string queue in beforeLogin.UnsubQueues ?? new List<string>())
                        AgentManager.QueueSubscription(false, queue);
                    GetMyCurrentQueues(null);
                }
                else if (result.Result == Result.AgentAlreadyLoggedIn)
                {
                    // Passes the same values on, so the agent's answer can lead to a Login with
                    // them.
                    StateMachineWarnings.ShowLoginWaring(ProfileId, workState, number, mode, features, result.Details);
                }
                else
                {
                    LogError($"SafeLogin failed: {result.Result} {result.Details}");
                }
                // Runs for every result, so the abilities follow whatever state the server now
                // reports.
                UpdateAgentAbilities();
            });
        }

        /// <summary>
        /// Logs in with the given values without resetting the session (taking over a login).
        /// </summary>
        public void Login(int profileId, WorkState workState, string number, DistributionMode mode, List<Agent.ClientFeatures> clientFeatures)
        {
            // Unlike SafeLogin, this neither stores last-used values nor raises BeforeLogin or
            // leaves queues.
            LogOk($"Login. WorkState: {workState}, DistributionMode: {mode}, Number: {number}");
            ExtendedState.PendingLoggedIn = true;
            ExtendedState.PendingAgentWorkState = workState;
            AgentManager.Login(profileId, workState, number, mode, clientFeatures);
            DisableAbilities();
        }

        /// <summary>
        /// Sets the agent's work state. Logged out, it logs in in that state. Going to standby or
        /// inactive without a reason asks for the agent's reason codes first when there are any.
        /// </summary>
        public void SetState(WorkState workState, string reason = "")
        {
            // Logged out, the request becomes a login in that state with the last distribution
            // mode, and the reason is not passed on.
            if (!ExtendedState.LoggedIn)
            {
                SafeLogin(workState, DistributionModeLastOrDefault);
                return;
            }

            if (string.IsNullOrEmpty(reason) && (workState == WorkState.Standby || workState == WorkState.Inactive))
            {
                ReasonCodeType type = workState == WorkState.Standby ? ReasonCodeType.Standby : ReasonCodeType.Inactive;
                // The prompt is shown only when Atlas returns reason codes and the list has at
                // least one entry; otherwise the state is sent without a reason.
                if (Atlas.GetAgentReasonCodes(type, out List<string> reasons) && reasons != null && reasons.Any())
                {
                    // Remembered so OnReasonCodeAccepted sends this state, and the timeout cancels
                    // instead of accepting.
                    pendingStateReasonCodes = workState;
                    promptingReasonCodes = true;
                    // The window branch runs on the window's dispatcher and fills the control
                    // before showing the window.
                    ShowReasonCodes(() => ReasonCodeControl.SetReasonCodes(type, reasons, false),
                        () => ReasonCodeWindow.Dispatcher.Invoke(() => { ReasonCodeControl.SetReasonCodes(type, reasons, false); ReasonCodeWindow.Show(); }));
                    return;
                }
            }

            SendState(workState, reason);
        }

        private void SendState(WorkState workState, string reason)
        {
            LogOk($"SetState. WorkState: {workState}, Reason: {reason}");
            // The state is recorded as pending and as last used before the request; null
            // ClientFeatures falls back to the last-used list.
            ExtendedState.PendingAgentWorkState = workState;
            AgentWorkStateLostOrDefault = workState;
            AgentManager.SetWorkState(true, ProfileId, workState, ExtendedState.DistributionMode, reason, Extension, ClientFeatures ?? ClientFeaturesLastOrDefault);
            DisableAbilities();
        }

        /// <summary>
        /// Logs out when the server says it is safe; otherwise the agent is shown why and asked.
        /// </summary>
        public void Logout()
        {
            if (!ExtendedState.LoggedIn)
            {
                LogOk("Logout request cancelled, not logged in");
                return;
            }
            // The answer arrives through the callback, so Logout returns before anything is
            // decided.
            AgentManager.IsLogoutSafe((safe, reasons) =>
            {
                if (safe)
                    DoLogout();
                else
                    StateMachineWarnings.ShowLogoutReason(reasons);
            });
        }

        public void DoLogout()
        {
            LogOk("Logout");
            // Abilities are turned off at once; the server's new state enables them again.
            ExtendedState.PendingLoggedIn = false;
            AgentManager.Logout();
            DisableAbilities();
        }

        /// <summary>
        /// True when the application may close now: not logged in, or nothing is left unhandled.
        /// Otherwise the agent is shown why, and can close from there.
        /// </summary>
        public bool CloseApplication()
        {
            // Disconnected or logged out, closing is allowed without asking the server.
            if (!Connected || !ExtendedState.LoggedIn)
                return true;
            if (AgentManager.IsCloseSafe())
                return true;
            // The reasons are shown asynchronously; the method already returns false.
            AgentManager.IsLogoutSafe((safe, reasons) =>
            {
                if (!safe)
                    StateMachineWarnings.ShowCloseAppReason(reasons);
            });
            return false;
        }

        /// <summary>
        /// True when the agent may leave its queues; where it is the last agent of a queue it is
        /// asked first.
        /// </summary>
        public bool UnsubscribeQueuesValidation()
        {
            // Queues where this agent may be the only one, AgentCount 1 or less, are collected;
            // for example queues with 1 and 3 agents list only the first. A null queue list means
            // nothing to ask.
            List<string> last = (MyCurrentQueues ?? new List<QueueData>()).Where(q => q.AgentCount <= 1).Select(q => q.Name).ToList();
            if (!last.Any())
                return true;
            WarningControl.ResultsWarningDialog answer = StateMachineWarnings.ShowWarningUnsubscribeQueuesMessage(last);
            return answer == WarningControl.ResultsWarningDialog.Ok;
        }

        /// <summary>
        /// Copies the state the server reported into the bindable properties.
        /// </summary>
        private void UpdateState(State state)
        {
            // Login, work state, distribution mode and scopes come from ExtendedState; agent
            // state, reason, spying and talking come from the reported State.
            IsLoggedIn = ExtendedState.LoggedIn;
            AgentState = state.AgentState;
            WorkState = ExtendedState.AgentWorkState;
            WorkStateReason = state.WorkStateReason;
            DistributionMode = ExtendedState.DistributionMode;
            AgentScope = ExtendedState.AgentScope;
            QueueScope = ExtendedState.QueueScope;
            IsSpying = state.IsSpying;
            HasCallTalking = state.CallTalking;
            // Stays true while a prompt is open even if the server no longer asks for reason
            // codes.
            RequireReasonCodes = ExtendedState.RequiresReasonCodes || promptingReasonCodes;
            // Identity values are taken only from a logged-in state, and the Dn only when it is
            // not empty, so a logout keeps the last ones.
            if (state.LoggedIn)
            {
                OwnAgentId = state.AgentId;
                if (!string.IsNullOrEmpty(state.Dn))
                    OwnAgentDn = state.Dn;
                Extension = state.PhoneNumber;
                AgentWorkStateLostOrDefault = state.WorkState;
            }
        }

        #endregion

        #region Answer and channel information

        /// <summary>
        /// Answers the offered channel: a callback offer is accepted and becomes the accepted
        /// callback; any other channel or ringing call is answered.
        /// </summary>
        public void Answer()
        {
            // With a one-second cooldown, a second Answer 0.3 s after the first is dropped, while
            // one 1.2 s later goes through.
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            if (IsMonkey(lastAnswerTime, eventSpamCooldown))
            {
                LogOk("Answer request spam protection.");
                return;
            }
            // The last state is pushed again so the view matches the server after the refused
            // click.
            if (!CanAnswer)
            {
                LogOk("Answer request cancelled. (CanAnswer = false).");
                AgentManager.PushLastState();
                return;
            }

            var beforeAnswer = new BeforeActionEventArgs("Answer");
            BeforeAction?.Invoke(this, beforeAnswer);
            // A BeforeAction handler can stop the answer before anything is sent.
            if (beforeAnswer.CancelAction)
                return;

            ChannelData offered = Atlas.GetOfferedChannel();
            if (offered != null && offered.IsCallback)
            {
                LogOk("Answer callback with ZyTag: " + offered.ZyTag);
                AgentManager.CallbackAccept(offered.ZyTag);
                // lastAcceptedCallbackChannel is the fallback OnReasonCodeAccepted uses when
                // AcceptedCallbackChannel is null.
                AcceptedCallbackChannel = offered;
                lastAcceptedCallbackChannel = offered;
            }
            else
            {
                // The ZyTag is the offered channel's, else the offering channel's when one is
                // reported, else the ringing call's.
                string zytag = offered?.ZyTag ?? (ExtendedState.HasOfferingChannel ? ExtendedState.OfferingChannelZyTag : ExtendedState.CallRingingInZyTag);
                LogOk("Answer channel with ZyTag: " + zytag);
                // Recorded before the request so the state shows which channel is being answered.
                ExtendedState.PendingAnswer = zytag;
                AgentManager.Answer(zytag);
            }
            // Stamped only after a request was sent, so refused or cancelled clicks do not restart
            // the cooldown.
            lastAnswerTime = DateTime.Now;
            DisableAbilities();
            PerformedAction?.Invoke(this, new PerformedActionEventArgs("Answer", offered?.ZyTag ?? ""));
        }

        /// <summary>
        /// Hands the caller information of a channel to the delegate: at once when it is known,
        /// otherwise when the lookup answers (one lookup for all who ask meanwhile).
        /// </summary>
        public void GetChannelInfo(ChannelData channel, ChannelInfoDelegate channelInfoDelegate)
        {
            // A null channel returns without ever calling the delegate.
            if (channel == null)
                return;
            // Cached information answers synchronously on the caller's thread.
            if (Atlas.GetChannelnformation(channel.ZyTag, out ChannelInformation info))
            {
                channelInfoDelegate(true, info);
                return;
            }
            bool first = false;
            // first becomes true only in the call whose factory creates the queue, so later
            // callers for the same ZyTag just add their delegate.
            Queue<ChannelInfoDelegate> queue = PendingChannelInfoQueues.GetOrAdd(channel.ZyTag, key => { first = true; return new Queue<ChannelInfoDelegate>(); });
            lock (queue)
                queue.Enqueue(channelInfoDelegate);
            if (first)
                AgentManager.GetChannelInformation(channel, new PendingChannelInfoDelegate(ChannelInfoPush));
        }

        #endregion

        #region Reason codes

        /// <summary>
        /// Asks for the reason codes of a mail or channel action; the answer goes to the channel.
        /// </summary>
        public void PromptReasonCodes(ReasonCodeControl.ReasonCodeFor reasonCodeFor, ReasonCodeData reasonCodeData, ChannelData channel)
        {
            // Kept for OnReasonCodeAccepted, whose mail cases act on this channel.
            ReasonCodeChannel = channel;
            promptingReasonCodes = true;
            ShowReasonCodes(() => ReasonCodeControl.SetReasonCodes(reasonCodeFor, reasonCodeData), () => ReasonCodeWindow.SetReasonCodes(reasonCodeFor, reasonCodeData));
        }

        /// <summary>
        /// Asks for the queue's reason codes after a call or callback. The queue is the given one
        /// or the one the server asks codes for; codes not yet known are fetched first.
        /// </summary>
        private void QueueReasonCodes(ReasonCodeControl.ReasonCodeFor reasonCodeFor, string queueId)
        {
            // Only one prompt at a time; a request while one is open is dropped.
            if (promptingReasonCodes)
                return;

            string queue = queueId;
            // Without a queue id, the callback result queue is used, else the queue the server
            // asked reason codes for.
            if (string.IsNullOrEmpty(queue))
                queue = !string.IsNullOrEmpty(ExtendedState.CallbackRequestResultQueue) ? ExtendedState.CallbackRequestResultQueue : ExtendedState.ReasonCodeRequestQueue;
            // A known id is turned into the queue name; an unknown value is used as given, as the
            // name.
            if (Atlas.GetQueueById(queue, out QueueData queueData))
                queue = queueData.Name;

            promptingReasonCodes = true;
            RequireReasonCodes = true;
            // A timeout of zero or less means the prompt waits without a timer.
            if (reasonCodesTimeoutInt > 0)
                StartReasonCodeTimeoutTimer();

            // Codes already in Atlas are shown at once; otherwise they are fetched by name and
            // shown from the callback.
            if (Atlas.GetQueueReasonCodeData(queue, out ReasonCodeData data))
                ShowQueueReasonCodes(reasonCodeFor, data);
            else
                AgentManager.GetQueueReasonCodesByQueueName(queue, fetched => ShowQueueReasonCodes(reasonCodeFor, fetched));
        }

        private void ShowQueueReasonCodes(ReasonCodeControl.ReasonCodeFor reasonCodeFor, ReasonCodeData data)
        {
            // Nothing to choose for a plain call: the empty choice is sent at once.
            if (reasonCodeFor == ReasonCodeControl.ReasonCodeFor.Unknown && (data == null || data.Empty))
            {
                // Goes through the normal accept path, so HideReasonCodes ends the prompt and the
                // default branch sends an empty list for the requested call.
                OnReasonCodeAccepted(reasonCodeFor, false, TimeSpan.Zero, ChannelResult.Success, new List<string>());
                return;
            }
            ShowReasonCodes(() => ReasonCodeControl.SetReasonCodes(reasonCodeFor, data), () => ReasonCodeWindow.SetReasonCodes(reasonCodeFor, data));
        }

        /// <summary>
        /// In contact-centre mode the control is shown in the agent's panel; otherwise the
        /// reason-code window shows it.
        /// </summary>
        private void ShowReasonCodes(Action inControl, Action inWindow)
        {
            // Also used outside contact-centre mode when there is no window, so a prompt always
            // has somewhere to appear.
            if (IsContactCenter || ReasonCodeWindow == null)
                ReasonCodeControl.Dispatcher.Invoke(inControl);
            else
                inWindow();
            // Recalculated so that CanAnswer and CanDial reflect the open prompt.
            UpdateAgentAbilities();
        }

        private void HideReasonCodes()
        {
            // Cleared before the recalculation at the end, so answering and dialling can be
            // enabled again.
            promptingReasonCodes = false;
            StopReasonCodeTimeoutTimer();
            if (!IsContactCenter && ReasonCodeWindow != null)
                ReasonCodeWindow.HideReasonCodes();
            // Falls back to what the server requires now that no prompt is open.
            RequireReasonCodes = ExtendedState.RequiresReasonCodes;
            UpdateAgentAbilities();
        }

        /// <summary>
        /// Sends what the agent chose: the reasons of a state change, the result of a mail
        /// action, the outcome of a callback (finished or postponed) or the queue's reasons.
        /// </summary>
        private void OnReasonCodeAccepted(ReasonCodeControl.ReasonCodeFor reasonCodeFor, bool isPostponing, TimeSpan postponeDuration, ChannelResult result, List<string> reasons)
        {
            reasons = reasons ?? new List<string>();
            // Read and cleared before HideReasonCodes so a new prompt shown afterwards is not
            // mistaken for this state change.
            WorkState? state = pendingStateReasonCodes;
            pendingStateReasonCodes = null;
            HideReasonCodes();

            if (state.HasValue)
            {
                // The reasons are joined with ", ", so ["Lunch", "Meeting"] is sent as "Lunch,
                // Meeting"; no channel action follows.
                SendState(state.Value, string.Join(", ", reasons));
                return;
            }

            ChannelData channel;
            switch (reasonCodeFor)
            {
                case ReasonCodeControl.ReasonCodeFor.ActionClose:
                    // Each mail action needs ReasonCodeChannel; without it the choice is dropped.
                    if (ReasonCodeChannel != null)
                        ChannelResolved(ReasonCodeChannel.ZyTag, string.Join(", ", reasons), ChannelResult.Success);
                    break;
                case ReasonCodeControl.ReasonCodeFor.ActionOther:
                    if (ReasonCodeChannel != null)
                        MailMarkAsSpam(ReasonCodeChannel.ZyTag, string.Join(", ", reasons));
                    break;
                case ReasonCodeControl.ReasonCodeFor.ActionPostpone:
                    if (ReasonCodeChannel != null)
                        MailPostpone(ReasonCodeChannel.ZyTag, postponeDuration, result);
                    break;
                case ReasonCodeControl.ReasonCodeFor.Callback:
                case ReasonCodeControl.ReasonCodeFor.CallbackCategories:
                case ReasonCodeControl.ReasonCodeFor.Message:
                case ReasonCodeControl.ReasonCodeFor.SecretaryDialout:
                    // The channel is the accepted callback, else the last accepted one, else the
                    // prompted channel; without any, the ZyTag of the handled callback is used.
                    channel = AcceptedCallbackChannel ?? lastAcceptedCallbackChannel ?? ReasonCodeChannel;
                    string zytag = channel?.ZyTag ?? ExtendedState.HandlingCallbackZyTag;
                    // Reasons are sent only when some were chosen; the outcome is always sent, as
                    // a postpone or a resolve.
                    if (reasons.Any())
                        SetReasonCodes(zytag, reasons);
                    if (isPostponing)
                        Postpone(zytag, result, postponeDuration);
                    else
                        Resolved(zytag, result);
                    break;
                default:
                    // Reached for Unknown, as from the timeout or the empty queue case, and sends
                    // the list even when it is empty.
                    SetReasonCodes(ExtendedState.ReasonCodeRequestCall, reasons);
                    break;
            }
            // Cleared after every accepted prompt except a state change, which returns earlier.
            ReasonCodeChannel = null;
        }

        private void OnReasonCodeCancelled()
        {
            // Nothing is sent to the server; the prompt just ends.
            pendingStateReasonCodes = null;
            ReasonCodeChannel = null;
            HideReasonCodes();
        }

        /// <summary>
        /// The agent took too long: the prompt is closed and an empty choice is sent.
        /// </summary>
        private void OnReasonCodeTimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            LogOk("Reason code timeout elapsed");
            // The timer fires off the UI thread, so the control is cleared through its dispatcher.
            ReasonCodeControl.Dispatcher.Invoke(() => ReasonCodeControl.Clear());
            // A state prompt times out as a cancel; every other prompt is answered as Unknown with
            // no reasons and takes the default branch.
            if (pendingStateReasonCodes.HasValue)
                OnReasonCodeCancelled();
            else
                OnReasonCodeAccepted(ReasonCodeControl.ReasonCodeFor.Unknown, false, TimeSpan.Zero, ChannelResult.Success, new List<string>());
        }

        /// <summary>
        /// Accepts the shown reason codes (the finish shortcut); false when none are shown.
        /// </summary>
        public bool FinishCallbackReasonCodes()
        {
            bool shown = false;
            // Invoke is synchronous, so shown holds the dispatcher's answer by the time it is
            // returned.
            ReasonCodeControl.Dispatcher.Invoke(() =>
            {
                shown = ReasonCodeControl.Current != null;
                if (shown)
                    ReasonCodeControl.PerformAcceptClick();
            });
            return shown;
        }

        #endregion

        #region Handlers

        private void ChannelsChangedHandler(ChannelEventType eventType, List<ChannelData> channels)
        {
            // When a removed channel is the current channel target, the target is dropped so
            // nothing acts on a channel that is gone.
            if (eventType == ChannelEventType.Removed && ChannelTarget != null && channels.Any(c => c.ZyTag == ChannelTarget.ZyTag))
                ChannelTarget = null;
            UpdateAgentAbilities();
            ChannelsChanged?.Invoke(this, new ChannelsChangedEventArgs(eventType, channels));
        }

        /// <summary>
        /// Queue and spy-agent changes are only forwarded; they do not recalculate abilities.
        /// </summary>
        private void QueuesChangedHandler(QueueEventType eventType, List<QueueData> queues)
        {
            QueuesChanged?.Invoke(this, new QueuesChangedEventArgs(eventType, queues));
        }

        private void SpyAgentsChangedHandler(SpyAgentEventType eventType, List<SpyAgentData> spyAgents)
        {
            SpyAgentsChanged?.Invoke(this, new SpyAgentsChangedEventArgs(eventType, spyAgents));
        }

        private void CallbackOfferingHandler(CallbackData callbackData)
        {
            // A callback offer changes CanAnswer and the callback abilities, so they are
            // recalculated before listeners hear of it.
            UpdateAgentAbilities();
            OfferingCallback?.Invoke(this, new CallbackOfferingEventArgs(callbackData));
        }

        private void OnQueueSubsriptionsChanged(object sender, EventArgs e)
        {
            // The event carries MyCurrentQueues after the refresh, not the callback's queues
            // argument.
            GetMyCurrentQueues((result, queues) => SubscribedQueuesChanged?.Invoke(this, new SubscribedQueuesChangedEventArgs(MyCurrentQueues)));
        }

        /// <summary>
        /// A request the server refused: the last state is shown again.
        /// </summary>
        private void OnAgentManagerErrorEvent(object sender, EventArgs e)
        {
            LogError("Agent request failed, restoring the last state");
            // Pushing the last state makes the view match the server again after the refused
            // request.
            AgentManager.PushLastState();
            UpdateAgentAbilities();
        }

        #endregion
    }
}
