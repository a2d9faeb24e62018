/*
 * Keeps the state machine's in-memory registries of users, queues, channels, channel-user links
 * and queue subscriptions, and derives the own user's combined state from the registered state
 * providers. Lookups copy dictionary contents into arrays while holding a ZyLock, so callers
 * iterate snapshots. The Set/Add/Remove methods cascade removals to dependent subscriptions and
 * links before raising change notifications through TaskDispatcher. Provider registration and
 * provider StateChanged events ask TaskDispatcher to re-evaluate state. SetStateFromProviders
 * merges every provider's reported states, may show the monitoring queues dialog through
 * OnBeforeSetWorkState, and then closes, connects or sends each differing state to m_client. The
 * ShowingQueuesDialog flag is shared between these paths and suppresses re-evaluation while the
 * dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using Zap;
using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.EventLog;
using Brivevan.Cs.Mod.Switch.Properties;
using Brivevan.Cs.Lib.Diagnostics;
using System.Linq;
using Brivevan.Cs.Lib.Email;
using Brivevan.Cs.Lib.Net.Mail.Smtp;
using Ionic.Zip;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Hook;
using Brivevan.Cs.Lib.Net.GateKeeper;
using System.Text;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Form.Core;
using Brivevan.Cs.Controller;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.ID;
using System.Diagnostics;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Switch
{
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
        #region User/State providers
        #region Queues

        /// <summary>
        /// Returns the subscriptions stored under this user's ZapUserID whose subscribing user is
        /// in Standby or whose role is Backup; these are the backup-ready ones. The filtered array
        /// is built inside the lock, so callers get a snapshot they can enumerate without holding
        /// m_switchusersubscriptions. A user with no entry gets an empty array, never null.
        /// </summary>
        protected virtual ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptionsWithBackupReady(SwitchUser switchuser)
        {
            using (ZyLock.Lock(m_switchusersubscriptions, "m_switchusersubscriptions"))
            {
                Dictionary<String, ISwitchQueueUserClientSubscription> dict;
                if (m_switchusersubscriptions.TryGetValue(switchuser.ZapUserID, out dict))
                {
                    return dict.Values.Where(s =>
                        (s.SwitchUser.WorkState == SwitchUserWorkState.Standby)
                        || (s.SubscriptionRole == QueueSubscriptionRole.Backup)).ToArray();
                }
                return new ISwitchQueueUserClientSubscription[] { };
            }
        }

        /// <summary>
        /// The count comes from a fresh snapshot, so it can be stale by the time the caller uses it
        /// if subscriptions change on another thread.
        /// </summary>
        protected virtual int GetQueueUserSubscriptionsWithBackupReadyCount(SwitchUser switchuser)
        {
            return GetQueueUserSubscriptionsWithBackupReady(switchuser).Length;
        }
        /// <summary>
        /// Per-queue counterpart. It looks up the inner dictionary for the queue's QueueName and
        /// copies all of its subscriptions into a new array under the m_switchqueuesubscriptions
        /// lock, whatever their role or work state. An unknown queue name returns an empty array.
        /// </summary>
        protected virtual ISwitchQueueUserClientSubscription[] GetSwitchQueueUserSubscriptions(SwitchQueue switchqueue)
        {
            using (ZyLock.Lock(m_switchqueuesubscriptions, "m_switchqueuesubscriptions"))
            {
                Dictionary<Int32, ISwitchQueueUserClientSubscription> dict;
                if (m_switchqueuesubscriptions.TryGetValue(switchqueue.QueueName, out dict))
                {
                    return dict.Values.ToArray();
                }
                return new ISwitchQueueUserClientSubscription[] { };
            }
        }

        protected virtual int GetSwitchQueueUserSubscriptionsCount(SwitchQueue switchqueue)
        {
            return GetSwitchQueueUserSubscriptions(switchqueue).Length;
        }

        /// <summary>
        /// Applies the same backup-ready rule as the per-user version (Standby work state or Backup
        /// role) to the queue's snapshot. Example: a queue with three subscriptions, one Backup,
        /// one whose user is Standby and a third that is neither, gives 2. A subscription that is
        /// both is counted once.
        /// </summary>
        protected virtual int GetQueueUserSubscriptionsWithBackupReadyCount(SwitchQueue switchqueue)
        {
            return GetSwitchQueueUserSubscriptions(switchqueue).Count(s =>
                (s.SwitchUser.WorkState == SwitchUserWorkState.Standby)
                || (s.SubscriptionRole == QueueSubscriptionRole.Backup));
        }
        #endregion

        #region Channel Accept
        /// <summary>
        /// A channel counts as accepted when its ZapZyTag is present as a key in the matching map,
        /// whatever value is stored there. Mail channels are checked against m_mail_accept_map.
        /// Every other channel, chat and social included, is checked against
        /// m_switchchannel_accept_map, each under that map's own lock.
        /// </summary>
        protected bool IsAccepted(SwitchChannel switchchannel)
        {
            if (switchchannel.IsMail)
            {
                using (ZyLock.Lock(m_mail_accept_map, "-"))
                {
                    return m_mail_accept_map.ContainsKey(switchchannel.ZapZyTag);
                }
            }
            else
            {
                using (ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
                {
                    return m_switchchannel_accept_map.ContainsKey(switchchannel.ZapZyTag);
                }
            }
        }
        #endregion

        #region State providers
        /// <summary>
        /// Looks up a provider by DisplayName without regard to case, since both sides are lowered,
        /// and the first registered provider that matches wins. With no match, the out parameter is
        /// set to null and false is returned.
        /// </summary>
        protected bool GetSwitchUserStateProvider(string displayname, out ISwitchUserStateProvider provider)
        {
            using (ZyLock.Lock(m_stateproviders, "-"))
            {
                for (int i = 0; i < m_stateproviders.Count; i++)
                    if (m_stateproviders[i].DisplayName.ToLower().Equals(displayname.ToLower()))
                    {
                        provider = m_stateproviders[i];
                        return true;
                    }
            }
            provider = null;
            return false;
        }

        /// <summary>
        /// Merges all registered providers into one set of states. Each output starts at a fixed
        /// default (Idle, Active, three Unknowns, empty reason) and is raised to any provider value
        /// that compares greater as an enum, so the result is the highest value reported per field.
        /// Providers passed in exclude are skipped. Only the provider that raised the work state
        /// supplies workstatereason, and an inactive work state may be remapped after the loop.
        /// </summary>
        protected virtual void GetCurrentSwitchUserProviderState(out SwitchUserState userstate, out SwitchUserWorkState workstate, out SwitchChatState chatstate, out SwitchMailState mailstate, out SwitchSocialState socialstate, out String workstatereason, params ISwitchUserStateProvider[] exclude)
        {
            userstate = SwitchUserState.Idle;
            workstate = SwitchUserWorkState.Active;
            chatstate = SwitchChatState.Unknown;
            mailstate = SwitchMailState.Unknown;
            socialstate = SwitchSocialState.Unknown;
            workstatereason = "";
            ISwitchUserStateProvider sup_userstate = null;
            ISwitchUserStateProvider sup_workstate = null;
            ISwitchUserStateProvider sup_chatstate = null;
            ISwitchUserStateProvider sup_mailstate = null;
            ISwitchUserStateProvider sup_socialstate = null;
            StringBuilder debug = new StringBuilder();

            debug.AppendFormat("Number of stateproviders: {0} Nummber of excluded providers: {1}", m_stateproviders.Count, exclude.Length);
            debug.AppendLine();

            using (ZyLock.Lock(m_stateproviders, "-"))
            {
                for (int i = 0; i < m_stateproviders.Count; i++)
                {
                    debug.AppendFormat("Provider {0} = {1} ", i, m_stateproviders[i].DisplayName);
                    //Omit excluded providers
                    bool excluded = false;
                    // Exclusion compares interface references, so a different provider instance
                    // with the same DisplayName is still counted.
                    if (exclude.Length > 0)
                    {
                        foreach (var x in exclude)
                        {
                            if (m_stateproviders[i] == x)
                            {
                                excluded = true;
                                break;
                            }
                        }
                    }

                    if (excluded)//Ignore this provider, as it is excluded
                        continue;

                    // Because the comparison is strictly greater-than, a tie keeps the earlier
                    // provider as the source. Example: if providers 0 and 2 both report the same
                    // highest State, sup_userstate stays provider 0.
                    if (m_stateproviders[i].State > userstate)
                    {
                        userstate = m_stateproviders[i].State;
                        sup_userstate = m_stateproviders[i];
                    }
                    if (m_stateproviders[i].WorkState > workstate)
                    {
                        workstate = m_stateproviders[i].WorkState;
                        sup_workstate = m_stateproviders[i];
                        // The reason travels with the work state. It is replaced only when this
                        // provider's work state becomes the new maximum, so the final reason
                        // belongs to the provider that decided the work state.
                        workstatereason = m_stateproviders[i].StateChangedReason;
                    }
                    if (m_stateproviders[i].ChatState > chatstate)
                    {
                        chatstate = m_stateproviders[i].ChatState;
                        sup_chatstate = m_stateproviders[i];
                    }
                    if (m_stateproviders[i].MailState > mailstate)
                    {
                        mailstate = m_stateproviders[i].MailState;
                        sup_mailstate = m_stateproviders[i];
                    }
                    if (m_stateproviders[i].SocialState > socialstate)
                    {
                        socialstate = m_stateproviders[i].SocialState;
                        sup_socialstate = m_stateproviders[i];
                    }
                    Log.LogOkLowLevel(logId, String.Format("GetCurrentSwitchUserProviderState, workstate = {1}, userstate = {2}, chatstate = {3}, mailstate = {4}, socialsate = {5}, provider = {0}",
                                                    m_stateproviders[i].DisplayName, m_stateproviders[i].WorkState, m_stateproviders[i].State, m_stateproviders[i].ChatState, m_stateproviders[i].MailState,
                                                    m_stateproviders[i].SocialState));
                }
            }

            Log.LogOkLowLevel(logId, " Provider information :" + debug.ToString());

            // An Inactive or InactiveQC result is replaced by m_admininactivetype unless the
            // deciding provider's reason is exactly "Automation: Windows locked" (ordinal,
            // case-sensitive match). Example: a provider reporting Inactive with that reason keeps
            // Inactive, while the same state with any other reason, including an empty one,
            // becomes m_admininactivetype.
            if ((workstate == SwitchUserWorkState.Inactive || workstate == SwitchUserWorkState.InactiveQC) && !workstatereason.Equals("Automation: Windows locked"))
            {
                workstate = m_admininactivetype;
            }
            #region Debug log
            // The "not solved" messages mean no provider rose above the defaults, so the default
            // values were returned unchanged.
            if (sup_userstate != null)
                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("GetCurrentSwitchUserProviderState userstate solved from {0} ({1})", sup_userstate.DisplayName, userstate));
            else
                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("GetCurrentSwitchUserProviderState userstate not solved - all idle"));

            if (sup_workstate != null)
                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("GetCurrentSwitchUserProviderState workstate solved from {0} ({1})", sup_workstate.DisplayName, workstate));
            else
                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("GetCurrentSwitchUserProviderState workstate not solved - all active"));
            #endregion
        }

        /// <summary>
        /// Subscribes to the provider's StateChanged, then adds it to m_stateproviders and raises
        /// OnSwitchUserStateProvidersChanged while holding the list lock. It then requests a fresh
        /// evaluation, so the new provider's current values are considered without waiting for its
        /// first event.
        /// </summary>
        protected virtual void RegisterSwitchUserStateProvider(ISwitchUserStateProvider provider)
        {
            provider.StateChanged += provider_StateChanged;
            using (ZyLock.Lock(m_stateproviders, "-"))
            {
                m_stateproviders.Add(provider);
                OnSwitchUserStateProvidersChanged();
            }
            BeginSetStateFromProviders();
        }

        /// <summary>
        /// Mirrors registration. It detaches the handler, removes the instance from the list and
        /// requests re-evaluation, so the state it was contributing no longer counts.
        /// </summary>
        protected virtual void UnregisterSwitchUserStateProvider(ISwitchUserStateProvider provider)
        {
            provider.StateChanged -= provider_StateChanged;
            using (ZyLock.Lock(m_stateproviders, "-"))
            {
                m_stateproviders.Remove(provider);
            }
            BeginSetStateFromProviders();
        }

        /// <summary>
        /// While the monitoring queues dialog is open, the event is only logged and dropped;
        /// SetStateFromProviders re-reads all providers once the dialog closes, unless it was
        /// cancelled. Otherwise the handler raises OnSwitchUserStateProviderStateChanged and
        /// requests a re-evaluation. A sender that is not a provider still triggers both; only the
        /// log line differs.
        /// </summary>
        void provider_StateChanged(object sender, EventArgs e)
        {
            var sup = sender as ISwitchUserStateProvider;

            if (ShowingQueuesDialog)
            {
                if (sup != null)
                {
                    Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("provider_StateChanged. showingQueuesDialog. Rejected for: DisplayName = {0}, state = {1}", sup.DisplayName, sup.State));
                }
                else
                {
                    Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("provider_StateChanged. showingQueuesDialog. Rejected"));
                }
            }
            else
            {
                if (sup != null)
                {
                    Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("provider_StateChanged (ISwitchUserStateProvider). DisplayName = {0}, state = {1}", sup.DisplayName, sup.State));
                }
                else
                {
                    Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("provider_StateChanged"));
                }
                OnSwitchUserStateProviderStateChanged(EventArgs.Empty);
                BeginSetStateFromProviders();
            }
        }

        /// <summary>
        /// Hands the evaluation to TaskDispatcher with this instance instead of calling
        /// SetStateFromProviders directly here.
        /// </summary>
        private void BeginSetStateFromProviders()
        {
            TaskDispatcher.OnSetStateFromProviders(this);
        }

        public void SetUserWorkState(string reason)
        {
            Zap.WorkState wstate = m_client.WorkState;
            Zap.UserWorkState sstate = wstate.State;
        }

        /// <summary>
        /// SetStateFromProviders sets this true for the duration of the OnBeforeSetWorkState call.
        /// While it is true, provider events are dropped and SetStateFromProviders returns without
        /// doing anything. It is backed by a plain field with no lock.
        /// </summary>
        public bool ShowingQueuesDialog
        {
            set
            {
                showingQueuesDialog = value;
            }
            get
            {
                return showingQueuesDialog;
            }
        }


        /// <summary>
        /// Applies the merged provider state to the own user, returning early without a client or
        /// config or while the queues dialog is open. A first merge decides whether the inactive
        /// dialog must be shown. The state actually applied comes from a second merge taken under
        /// setstatelocker after the dialog. LoggedOff closes the connection, a logged-off user is
        /// connected, and otherwise each state is mapped to its Zap value and sent only if it
        /// differs from the current one.
        /// </summary>
        private void SetStateFromProviders()
        {
            if (m_client == null || m_config == null)
                return;

            if (ShowingQueuesDialog)
                return;

            SwitchUserState userstate;
            SwitchUserWorkState workstate;
            SwitchChatState chatstate;
            SwitchMailState mailstate;
            SwitchSocialState socialstate;
            string workstatereason = "";

            bool dialogShown = false;

            GetCurrentSwitchUserProviderState(out userstate, out workstate, out chatstate, out mailstate, out socialstate, out workstatereason);

            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, $"SetStateFromProviders(1), userstate = {userstate}, workstate = {workstate}");

            // The dialog is shown only when it is not disabled, the user is currently working
            // (Active, Standby or InactiveQC) and the providers now ask for Inactive or LoggedOff.
            // Example: OwnUser in Standby with merged workstate LoggedOff shows it, but an OwnUser
            // already Inactive does not. Because of the remap in
            // GetCurrentSwitchUserProviderState, this check sees m_admininactivetype rather than
            // Inactive unless the reason was the windows-locked one.
            if (!DisableInactiveDialog && (OwnUser.WorkState == SwitchUserWorkState.Active || OwnUser.WorkState == SwitchUserWorkState.Standby || OwnUser.WorkState == SwitchUserWorkState.InactiveQC)
                && (workstate == SwitchUserWorkState.Inactive || workstate == SwitchUserWorkState.LoggedOff))
                dialogShown = true;


            //The event args for the setting or cancelling the state.
            BeforeSetUserWorkStateEventArgs args = new BeforeSetUserWorkStateEventArgs(workstate);
            // The reason lets OnBeforeSetWorkState handlers see why the providers want the new
            // work state.
            args.Reason = workstatereason;

            // The flag is raised before the event and lowered after it. Provider events that
            // arrive while handlers show the dialog are therefore dropped instead of starting
            // another state evaluation.
            if (dialogShown)
            {
                //call the event to display the queues dialog.
                ShowingQueuesDialog = true;
                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("OnBeforeSetWorkState (Display monotoring queues dialog)"));
                OnBeforeSetWorkState(args);
                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("OnBeforeSetWorkState (Monotoring queues dialog closed)"));
                ShowingQueuesDialog = false;
            }

            using (ZyLock.Lock(setstatelocker, "SetStateFromProviders.setstatelocker"))
            {
                SwitchUserState newuserstate;
                SwitchUserWorkState newworkstate;
                SwitchChatState newchatstate;
                SwitchMailState newmailstate;
                SwitchSocialState newsocialstate;
                string newworkstatereason = "";


                // A cancelled dialog leaves every state untouched: OnSetWorkStateCancelled is
                // raised and nothing is sent to the client. The check runs inside setstatelocker,
                // so it cannot interleave with another SetStateFromProviders run applying state.
                if (dialogShown && args.Canceled)
                {
                    OnSetWorkStateCancelled(args);
                    Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("OnBeforeSetWorkState (Monotoring queues dialog closed (Cancel) - setting state back to active)"));
                    return;
                }

                // Merges again instead of reusing the first result, because providers may have
                // changed while the dialog was open.
                GetCurrentSwitchUserProviderState(out newuserstate, out newworkstate, out newchatstate, out newmailstate, out newsocialstate, out newworkstatereason);

                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, $"SetStateFromProviders(2), userstate = {newuserstate}, workstate = {newworkstate}");

                switch (newworkstate)
                {
                    // LoggedOff calls Close(true) unless the own user is already logged off, so
                    // repeated evaluations do not close twice.
                    case SwitchUserWorkState.LoggedOff:
                        if (OwnUser.WorkState != SwitchUserWorkState.LoggedOff)
                        {
                            Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("SetStateFromProviders.Close"));
                            Close(true);
                        }
                        break;
                    default:
                        // Any other target while logged off reconnects with the target work state
                        // and the configured user mode. The individual states are not sent in that
                        // branch.
                        if (OwnUser.WorkState == SwitchUserWorkState.LoggedOff)
                        {
                            Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("SetStateFromProviders.Connect {0}/{1}", newuserstate, newworkstate));

                            Connect(newworkstate, m_config.UserMode);
                        }
                        else
                        {
                            //.. and is currently not in this workstate, THEN set the workstate
                            //Convert switch user workstate to numeroc _workstate
                            Zap.UserState __userstate = (Zap.UserState)(-1);

                            switch (newuserstate)
                            {
                                case SwitchUserState.Busy:
                                    __userstate = Zap.UserState.Busy;
                                    break;
                                case SwitchUserState.Active:
                                    __userstate = Zap.UserState.Active;
                                    break;
                                case SwitchUserState.Idle:
                                    __userstate = Zap.UserState.Idle;
                                    break;
                                case SwitchUserState.Unavailable:
                                    __userstate = Zap.UserState.Unavailable;
                                    break;
                                case SwitchUserState.Wrapup:
                                    __userstate = Zap.UserState.Wrapup;
                                    break;
                                case SwitchUserState.Unknown:
                                    __userstate = (Zap.UserState)(-1);
                                    break;
                            }

                            Zap.UserWorkState __workstate = (Zap.UserWorkState)(-1);

                            switch (newworkstate)
                            {
                                case SwitchUserWorkState.Active:
                                    __workstate = Zap.UserWorkState.Available;
                                    break;
                                case SwitchUserWorkState.Inactive:
                                    __workstate = Zap.UserWorkState.Unavailable;
                                    break;
                                case SwitchUserWorkState.Monitor:
                                    __workstate = Zap.UserWorkState.Monitor;
                                    break;
                                case SwitchUserWorkState.Standby:
                                    __workstate = Zap.UserWorkState.Standby;
                                    break;
                                case SwitchUserWorkState.InactiveQC:
                                    __workstate = (Zap.UserWorkState)(5);
                                    break;
                                case SwitchUserWorkState.Unknown:
                                default:
                                    __workstate = (Zap.UserWorkState)(-1);
                                    break;
                            }

                            // Chat, mail and social share one pattern: Disabled maps to the Off
                            // member, Enabled to the On member, and anything else to -1.
                            Zap.UserChatState __chatstate = (Zap.UserChatState)(-1);

                            switch (newchatstate)
                            {
                                case SwitchChatState.Disabled:
                                    __chatstate = Zap.UserChatState.ChatOff;
                                    break;
                                case SwitchChatState.Enabled:
                                    __chatstate = Zap.UserChatState.ChatOn;
                                    break;
                                default:
                                case SwitchChatState.Unknown:
                                    __chatstate = (Zap.UserChatState)(-1);
                                    break;
                            }

                            Zap.UserMailState __mailstate = (Zap.UserMailState)(-1);

                            switch (newmailstate)
                            {
                                case SwitchMailState.Disabled:
                                    __mailstate = Zap.UserMailState.MailOff;
                                    break;
                                case SwitchMailState.Enabled:
                                    __mailstate = Zap.UserMailState.MailOn;
                                    break;
                                default:
                                case SwitchMailState.Unknown:
                                    __mailstate = (Zap.UserMailState)(-1);
                                    break;
                            }

                            Zap.UserSocialState __socialstate = (Zap.UserSocialState)(-1);

                            switch (newsocialstate)
                            {
                                case SwitchSocialState.Disabled:
                                    __socialstate = Zap.UserSocialState.SocialOff;
                                    break;
                                case SwitchSocialState.Enabled:
                                    __socialstate = Zap.UserSocialState.SocialOn;
                                    break;
                                default:
                                case SwitchSocialState.Unknown:
                                    __socialstate = (Zap.UserSocialState)(-1);
                                    break;
                            }

                            #region Set States

                            // Each setter runs only when OwnUser's current Zap value differs, so
                            // unchanged states cause no client calls. For the work state,
                            // OnBeforeSetUserWorkState is raised first so handlers can fill
                            // Reason, which is passed to m_client with the request. This is a new
                            // args object, not the one prepared for the dialog.
                            if (OwnUser.ZapUser.WorkState.State != __workstate)
                            {
                                BeforeSetUserWorkStateEventArgs beforesetuserworkstateeventargs = new BeforeSetUserWorkStateEventArgs(newworkstate);
                                OnBeforeSetUserWorkState(beforesetuserworkstateeventargs);
                                var res = m_client.SetUserWorkState(__workstate, beforesetuserworkstateeventargs.Reason);
                                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("SetStateFromProviders.SetUserWorkState {0}/'{2}' ({1})", newworkstate.ToString(), res, beforesetuserworkstateeventargs.Reason));
                            }

                            if (OwnUser.ZapUser.State != __userstate)
                            {
                                var res = m_client.SetUserState(__userstate);
                                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("SetStateFromProviders.SetUserState {0} ({1})", __userstate, res));
                            }

                            if (OwnUser.ZapUser.ChatState != __chatstate)
                            {
                                var res = m_client.SetUserChatState(__chatstate);
                                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("SetStateFromProviders.SetChatState {0} ({1})", __chatstate, res));
                            }

                            if (OwnUser.ZapUser.MailState != __mailstate)
                            {
                                var res = m_client.SetUserMailState(__mailstate);
                                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("SetStateFromProviders.SetMailState {0} ({1})", __mailstate, res));
                            }

                            if (OwnUser.ZapUser.SocialState != __socialstate)
                            {
                                var res = m_client.SetUserSocialState(__socialstate);
                                Log.LogOkLowLevel("Switch/Statemachine/State", String.Format("SetStateFromProviders.SetSocialState {0} ({1})", __socialstate, res));
                            }

                            #endregion

                        }
                        break;
                }
            }
        }


        #endregion
        #endregion

        #region User Data
        /// <summary>
        /// Replaces the whole user registry under the m_switchusers lock. Each current user goes
        /// through RemoveSwitchUser, so its subscriptions and channel links are dropped too. The
        /// map is then cleared and refilled keyed by AdjustKey(Username), and when two incoming
        /// users map to the same key the first is kept. RemoveSwitchUser raises its own
        /// notification, so replacing n existing users produces n + 1 OnSwitchUsersChanged calls.
        /// </summary>
        protected virtual void SetSwitchUsers(IEnumerable<SwitchUser> switchusers)
        {
            using (ZyLock.Lock(m_switchusers, "m_switchusers"))
            {
                foreach (SwitchUser user in SwitchUsers)
                {
                    RemoveSwitchUser(user);
                }
                m_switchusers.Clear();
                foreach (SwitchUser user in switchusers)
                {
                    if (!m_switchusers.ContainsKey(AdjustKey(user.ZapUser.Username)))
                    {
                        m_switchusers.TryAdd(AdjustKey(user.ZapUser.Username), user);
                    }
                }
            }
            TaskDispatcher.OnSwitchUsersChanged(this);
        }
        /// <summary>
        /// Adds the user only if its adjusted username key is absent, so an existing entry is never
        /// overwritten. The change notification is raised either way, after the lock is released.
        /// </summary>
        protected virtual void AddSwitchUser(SwitchUser switchuser)
        {
            using (ZyLock.Lock(m_switchusers, "m_switchusers"))
            {
                if (!m_switchusers.ContainsKey(AdjustKey(switchuser.ZapUser.Username)))
                {
                    m_switchusers.TryAdd(AdjustKey(switchuser.ZapUser.Username), switchuser);
                }
            }
            TaskDispatcher.OnSwitchUsersChanged(this);
        }
        /// <summary>
        /// Replaces the user's Zap data in place. The registry entry and its key are not touched
        /// here, so m_switchusers is not re-keyed even if the username changes.
        /// </summary>
        protected virtual void UpdateSwitchUser(SwitchUser switchuser, ZapUser zapuser)
        {
            switchuser.SetZapUser(zapuser);
            TaskDispatcher.OnSwitchUserUpdated(this, new SwitchUserEventArgs(switchuser));
        }
        /// <summary>
        /// Removes the user by adjusted username, then detaches every queue subscription and
        /// channel link that refers to it while still holding the user lock. The removed value is
        /// discarded. Removing a user that is not in the map still cleans its subscriptions and
        /// links and still raises the notification.
        /// </summary>
        protected virtual void RemoveSwitchUser(SwitchUser switchuser)
        {
            using (ZyLock.Lock(m_switchusers, "m_switchusers"))
            {
                SwitchUser user = SwitchUser.Empty;
                m_switchusers.TryRemove(AdjustKey(switchuser.ZapUser.Username), out user);
                foreach (var sub in GetSwitchQueueUserSubscriptions(switchuser))
                {
                    RemoveSwitchUserSubscription(switchuser, sub.SwitchQueue);
                }
                foreach (var link in GetSwitchUserChannels(switchuser))
                {
                    RemoveSwitchChannelUserLink(link);
                }
            }
            TaskDispatcher.OnSwitchUsersChanged(this);
        }


        #endregion

        #region Queue Data
        /// <summary>
        /// Works like SetSwitchUsers for queues. Each current queue is removed together with its
        /// subscriptions and channel links, then the map is refilled keyed by QueueName, and TryAdd
        /// keeps the first queue with a given name. Each RemoveSwitchQueue call also raises its own
        /// OnSwitchQueuesChanged.
        /// </summary>
        protected virtual void SetSwitchQueues(IEnumerable<SwitchQueue> switchqueues)
        {
            using (ZyLock.Lock(m_switchqueues, "m_switchqueues"))
            {
                foreach (SwitchQueue queue in SwitchQueues)
                {
                    RemoveSwitchQueue(queue);
                }
                m_switchqueues.Clear();
                foreach (SwitchQueue queue in switchqueues)
                {
                    m_switchqueues.TryAdd(queue.QueueName, queue);
                }
            }

            TaskDispatcher.OnSwitchQueuesChanged(this);
        }
        /// <summary>
        /// Adds the queue only when its name is new; an existing queue is not replaced, but the
        /// notification is still raised.
        /// </summary>
        protected virtual void AddSwitchQueue(SwitchQueue switchqueue)
        {
            using (ZyLock.Lock(m_switchqueues, "m_switchqueues"))
            {
                if (!m_switchqueues.ContainsKey(switchqueue.QueueName))
                {
                    m_switchqueues.TryAdd(switchqueue.QueueName, switchqueue);
                }
            }

            TaskDispatcher.OnSwitchQueuesChanged(this);
        }
        /// <summary>
        /// Removes the queue, then every user subscription to it (taken from the per-queue
        /// snapshot) and every channel-queue link, before notifying.
        /// </summary>
        protected virtual void RemoveSwitchQueue(SwitchQueue switchqueue)
        {
            using (ZyLock.Lock(m_switchqueues, "m_switchqueues"))
            {
                SwitchQueue queue = SwitchQueue.Empty;
                m_switchqueues.TryRemove(switchqueue.QueueName, out queue);

                foreach (var sub in GetSwitchQueueUserSubscriptions(switchqueue))
                {
                    RemoveSwitchUserSubscription(sub.SwitchUser, switchqueue);
                }
                foreach (var link in GetSwitchQueueChannels(switchqueue))
                {
                    RemoveSwitchChannelQueueLink(link);
                }
            }

            TaskDispatcher.OnSwitchQueuesChanged(this);
        }
        #endregion

        #region Channel Data
        /// <summary>
        /// Uses the same replace pattern keyed by ZapZyTag. Each existing channel goes through
        /// RemoveSwitchChannel, so its accept-map entries, links and reason-code handling run as
        /// for a single removal, and each raises removed and changed notifications.
        /// </summary>
        protected virtual void SetSwitchChannels(IEnumerable<SwitchChannel> switchchannels)
        {
            using (ZyLock.Lock(m_switchchannels, "m_switchchannels"))
            {
                foreach (SwitchChannel channel in SwitchChannels)
                {
                    RemoveSwitchChannel(channel);
                }
                m_switchchannels.Clear();
                foreach (SwitchChannel channel in switchchannels)
                {
                    m_switchchannels.TryAdd(channel.ZapZyTag, channel);
                }
            }
            TaskDispatcher.OnSwitchChannelsChanged(this);
        }
        /// <summary>
        /// The added and changed notifications are raised even when a channel with the same tag was
        /// already present and left unchanged.
        /// </summary>
        protected virtual void AddSwitchChannel(SwitchChannel switchchannel)
        {
            using (ZyLock.Lock(m_switchchannels, "m_switchchannels"))
            {
                if (!m_switchchannels.ContainsKey(switchchannel.ZapZyTag))
                {
                    m_switchchannels.TryAdd(switchchannel.ZapZyTag, switchchannel);
                }
            }
            TaskDispatcher.OnSwitchChannelAdded(this, new SwitchChannelEventArgs(switchchannel));
            TaskDispatcher.OnSwitchChannelsChanged(this);
        }
        /// <summary>
        /// Removes a channel and everything keyed to it: a handled callback entry, its queue and
        /// user links, the own user's spy channel, and any accepted mail, chat or social entry,
        /// which is handed to MailRemove, ChatHandled or SocialRemove. It may also record the
        /// channel as the own user's ReasonCodeChannel. Removed and changed notifications are
        /// raised at the end.
        /// </summary>
        protected virtual void RemoveSwitchChannel(SwitchChannel switchchannel)
        {
            ChannelMailState mailstate;
            ChannelChatState chatstate;
            ChannelSocialState socialstate;
            using (ZyLock.Lock(m_switchchannels, "m_switchchannels"))
            {
                SwitchChannel channel = SwitchChannel.Empty;
                m_switchchannels.TryRemove(switchchannel.ZapZyTag, out channel);

                ChannelCallBackState callbackstate;

                // The callback entry is looked up by ZapCallbackZyTag, not by the channel's own
                // tag. It is removed only when marked Handled; any other callback state stays in
                // the map.
                using (ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
                {
                    if (m_switchchannel_accept_map.TryGetValue(switchchannel.ZapCallbackZyTag, out callbackstate))
                    {
                        if (callbackstate == ChannelCallBackState.Handled)
                        {
                            ChannelCallBackState dummy = ChannelCallBackState.Accepted;
                            m_switchchannel_accept_map.TryRemove(switchchannel.ZapCallbackZyTag, out dummy);
                            OnHasAcceptedCallBackChanged(EventArgs.Empty);
                        }
                    }
                }
                RemoveSwitchChannelQueueLink(switchchannel);
                RemoveSwitchChannelUserLink(switchchannel);

                // Read once, so the log line and the check below see the same value.
                var firstOfferedChannel = OwnUser.FirstOfferedChannel;
                Log.LogOkLowLevel(LogId,
                    $"FirstOfferedChannel is null: {firstOfferedChannel == null}, FirstOfferedChannel isEmpty: {firstOfferedChannel?.IsEmpty ?? true}, " +
                    $"FirstOfferedChannel has ZyTag: {firstOfferedChannel?.ZapZyTag ?? "none"}, FirstOfferedChannelType: {firstOfferedChannel?.ZapChannel?.ChannelType} " +
                    $"FirstOfferedChannelDirection: {firstOfferedChannel?.ChannelType} \nSwitchChannel is null: {switchchannel == null}, SwitchChannel isEmpty: {switchchannel?.IsEmpty}," +
                    $" SwitchChannel ZyTag: {switchchannel.ZapZyTag}, SwitchChannelOwnedByOwnUser: {switchchannel?.OwnedByOwnUser}, " +
                    $"SwitchChannel ReceiverDestination empty: {switchchannel.ReceiverDestination.IsEmpty}, SwitchChannel ReceiverDestination: {switchchannel.ReceiverDestination.ExtensionAsSwitchUser}, ZapChannel reciever: {switchchannel.ZapChannel.Receiver} " +
                    $"OwnUser Destination: {OwnUser.Destination.ExtensionAsSwitchUser}, SwitchChannelType: {switchchannel.ZapChannel.ChannelType}, SwitchChannelDirection: {switchchannel.ChannelType}");

                // The channel becomes ReasonCodeChannel only if all of these hold: it was the own
                // user's first offered channel; it is not a callback, chat, social or mail
                // channel; it is owned by the own user; it was delivered to the own user's
                // extension; and it is not outgoing. Example: an incoming call first offered to
                // the own user and received on its extension qualifies, while an outgoing call or
                // a mail with the same tag does not.
                if (firstOfferedChannel != null
                    && firstOfferedChannel.ZapZyTag == switchchannel.ZapZyTag
                    && !switchchannel.IsCallback
                    && switchchannel.OwnedByOwnUser
                    && !switchchannel.IsChat
                    && !switchchannel.IsSocial
                    && !switchchannel.IsMail
                    && !switchchannel.ReceiverDestination.IsEmpty
                    && switchchannel.ReceiverDestination.ExtensionAsSwitchUser == OwnUser.Destination.ExtensionAsSwitchUser
                    && switchchannel.ChannelType != SwitchChannelCallDirection.Outgoing
                    )
                {
                    Log.LogOkLowLevel(LogId, $"Reasoncode channel set to {switchchannel.ZapZyTag}");
                    Log.LogOkLowLevel(LogId, $"ReasonCodeChannel history: {string.Join(", ", switchchannel.History.Select(x => x.EventType).ToArray())}");
                    OwnUser.ReasonCodeChannel = switchchannel;
                }
                // The spy channel is cleared only for a channel belonging to the own user that
                // equals the current spy channel.
                if (switchchannel.ZapUserID == OwnUser.ZapUserID)
                {
                    if(OwnUser.HasSpyChannel && OwnUser.SpyChannel.Equals(switchchannel))
                    {
                        //Reset channel as it has returned
                        OwnUser.SpyChannel = SwitchChannel.Empty;
                    }
                }
            }
            // These accept maps are checked after the channel lock has been released. An Accepted
            // entry hands the channel to the matching handler; any other state leaves it alone.
            if (m_mail_accept_map.TryGetValue(switchchannel.ZapZyTag, out mailstate))
            {
                if (mailstate == ChannelMailState.Accepted)
                {
                    MailRemove(switchchannel);
                }
            }
            if (m_chat_accept_map.TryGetValue(switchchannel.ZapZyTag, out chatstate))
            {
                if (chatstate == ChannelChatState.Accepted)
                {
                    ChatHandled(switchchannel);
                }
            }
            if (m_social_accept_map.TryGetValue(switchchannel.ZapZyTag, out socialstate))
            {
                if (socialstate == ChannelSocialState.Accepted)
                {
                    SocialRemove(switchchannel);
                }
            }
            TaskDispatcher.OnSwitchChannelRemoved(this, new SwitchChannelEventArgs(switchchannel));
            TaskDispatcher.OnSwitchChannelsChanged(this);
        }
        /// <summary>
        /// Replaces the user's channel links. The links for every channel currently associated with
        /// the user are removed, then the given links are added keyed by their channel's tag.
        /// TryAdd keeps any link already stored for a tag, so a channel still linked elsewhere
        /// keeps that link.
        /// </summary>
        protected virtual void SetSwitchChannelUserLinks(SwitchUser user, IEnumerable<SwitchChannelUserLink> links)
        {
            using (ZyLock.Lock(m_switchchanneluserlinks, "m_switchchanneluserlinks"))
            {
                foreach (SwitchChannel channel in GetSwitchUserChannels(user))
                {
                    RemoveSwitchChannelUserLink(channel);
                }
                foreach (SwitchChannelUserLink link in links)
                {
                    m_switchchanneluserlinks.TryAdd(link.SwitchChannel.ZapZyTag, link);
                }
            }
            TaskDispatcher.OnSwitchUserLinkChanged(this, new SwitchUserEventArgs(user));
            TaskDispatcher.OnSwitchChannelUserLinksChanged(this);
        }
        /// <summary>
        /// Stores the link only if its channel tag is free, then calls UpdateSwitchChannelUserLink
        /// with the given link in either case.
        /// </summary>
        protected virtual void AddSwitchChannelUserLink(SwitchChannelUserLink link)
        {
            using (ZyLock.Lock(m_switchchanneluserlinks, "m_switchchanneluserlinks"))
            {
                if (!m_switchchanneluserlinks.ContainsKey(link.SwitchChannel.ZapZyTag))
                {
                    m_switchchanneluserlinks.TryAdd(link.SwitchChannel.ZapZyTag, link);
                }
            }
            UpdateSwitchChannelUserLink(link);
        }
        #endregion
    }
}
