/*
 * Shows the agent's connection and work state as text in a status label on the main form. Init
 * registers the label, takes the state machine and language config, writes localized texts into
 * UnavailableReason's static fields, draws the label once and then subscribes to StateChanged, so
 * each state change redraws it. UpdateDisplay picks one localized string from login state, work
 * state, agent state and distribution mode, removes ampersands, and for some states appends
 * statustext in parentheses.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using StateMachine;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cConnectionStatusDisplay : FeatureComponent<cConnectionStatusDisplay>
    {
        private LabelWrapper status = null;
        private StateMachine.StateMachine newStateMachine;
        private LanguageConfig langconf;
        private string statustext = "";
        private bool isContactCenter = false;

        /// <summary>
        /// Declares the form, state machine, language config and license map this component needs;
        /// Init later fetches each of them with GetArgument.
        /// </summary>
        public cConnectionStatusDisplay() : base(FeatureLicense.CONNECTIONSTATUSDISPLAY)
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
        }

        protected override void Init(out cConnectionStatusDisplay data)
        {
            data = this;

            status = GetArgument<IZydeskForm>().RegisterStatusLabel(this);
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            langconf = GetArgument<LanguageConfig>();

			// These are static fields, so every reader of UnavailableReason sees the localized
			// texts after this runs. The second argument is the text used when no language entry
			// is found.
			UnavailableReason.LyncBusy = langconf.EntryString(LanguageIdentifiers.ZYD_EX_LYNC_BUSY, "Lync Busy");
            UnavailableReason.ManualIdleTimer = langconf.EntryString(LanguageIdentifiers.ZYD_EX_MANUAL_IDLE_TIMER, "You are inactive");
            UnavailableReason.NoAnswer = langconf.EntryString(LanguageIdentifiers.ZYD_EX_NO_ANSWER, "You are not answering");
            UnavailableReason.Unknown = langconf.EntryString(LanguageIdentifiers.ZYD_EX_UNKNOWN, "Unknown");
            UnavailableReason.UserAction = langconf.EntryString(LanguageIdentifiers.ZYD_EX_USER_ACTION, "Chosen from menu or shortcut");
            UnavailableReason.UserLoggedOff = langconf.EntryString(LanguageIdentifiers.ZYD_EX_USER_LOGGED_OFF, "You have logged off");

            UpdateDisplay();

            // The label is drawn before subscribing, so it already holds text before the first
            // state change arrives.
            newStateMachine.StateChanged += NewStateMachine_StateChanged;

            // This flag only decides between the auto-answer and the automated wording for
            // automated distribution.
            isContactCenter = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ContactCenter_Target);
        }

        private void NewStateMachine_StateChanged(object sender, StateMachine.StateMachineEvents.StateChangedEventArgs e)
        {
        	UpdateDisplay();
        }

        /// <summary>
        /// Adds statustext in parentheses only when it is non-empty. For example, "Inactive" with
        /// "Lunch" gives "Inactive (Lunch)", and with "" it gives just "Inactive".
        /// </summary>
        private string ConcatWithStatusText(string maintext)
        {
            if (statustext.Length > 0)
            {
                return String.Format("{0} ({1})", maintext, statustext);
            }
            else
            {
                return maintext;
            }
        }

        private void UpdateDisplay()
        {
            // While logged out, the label shows the LOG_ON entry with every '&' removed, for
            // example "&Log on" becomes "Log on". No other state is checked in this case.
            if (!newStateMachine.IsLoggedIn)
            {
                status.Text = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.LOG_ON).Replace("&", "");
                return;
            }

            // Work state is checked first. Away and Busy both show Inactive, and Prepaid shows
            // Standby. Only the other work states go on to the agent-state check.
            switch (newStateMachine.WorkState)
            {
                case Agent.WorkState.Away:
                case Agent.WorkState.Busy:
                    status.Text = ConcatWithStatusText(langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.INACTIVE, "Inactive").Replace("&", ""));
                    break;
                case Agent.WorkState.Prepaid:
                    status.Text = ConcatWithStatusText(langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.STANDBY, "Standby").Replace("&", ""));
                    break;
                default:
                    switch (newStateMachine.AgentState)
                    {
                        case Agent.AgentState.WrapUp:
                            status.Text = ConcatWithStatusText(langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.POST_CALL_WORK).Replace("&", ""));
                            break;
                        case Agent.AgentState.Ready:
                            // A Ready agent gets the same LOG_ON text as a logged-out one, and
                            // without statustext.
                            status.Text = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.LOG_ON).Replace("&", "");
                            break;
                        // Any other agent state shows the distribution mode. If the mode is
                        // neither Automated nor Manual, no text is assigned and the label keeps
                        // what it showed before.
                        default:
                            if (newStateMachine.DistributionMode == Agent.DistributionMode.Automated)
                            {
                                if (isContactCenter)
                                {
                                    status.Text = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.DISTRIBUTION_MODE_AUTOANSWER).Replace("&", "");
                                }
                                else
                                {
                                    status.Text = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.DISTRIBUTION_MODE_AUTOMATED).Replace("&", "");
                                }
                            }
                            else if (newStateMachine.DistributionMode == Agent.DistributionMode.Manual)
                            {
                                status.Text = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.DISTRIBUTION_MODE_MANUAL).Replace("&", "");
                            }
                            break;
                    }
                    break;
            }
        }

    }
}
