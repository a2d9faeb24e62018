/*
 * Drives the active call window's caller ID controls when the license includes the
 * change-caller-ID module and the switch config marks a Mitel3300AX switch. Init wires three
 * inputs: target changes from DestinationTargetManager and the window's CallerIdChanged and
 * ResetCallerId events. Each target change builds a display text from the target's name and number
 * and updates the window's link and labels. Choosing the link sets StateMachine.Impersonating from
 * the last target, and resetting clears it; every path ends with PushUpdateQueueCallerId so the
 * view refreshes.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using ST = StateMachine.StateMachineHelpers;
using Brivevan.Cs.App.Zydesk;
using System;
using System.Windows.Media;
using StateMachine;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Plugins.Zydesk.Switch;
namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Serves as its own feature data: Init hands out this instance, so whoever requests the
    /// component gets the handler itself.
    /// </summary>
    internal class cQueueCallerIdHandler : FeatureComponent<cQueueCallerIdHandler>
    {
        private ActiveCallView activecallview;
        private LanguageConfig langconf;
        /// <summary>
        /// These three hold what the most recent target change worked out; they are cleared at the
        /// start of each change and read back when the caller ID is taken over.
        /// </summary>
        private string queueinformationtext = "";
        private string displayname = "";
        private string number = "";

        private StateMachine.StateMachine StateMachine { get; set; }
        /// <summary>
        /// True between a CallerIdChanged and the next ResetCallerId; it decides whether a target
        /// change offers a first choice or a switch to another ID.
        /// </summary>
        private bool QueueCallerIdInUse { get; set; }
        private string CallerIDInfoInUse { get; set; }
        private string CallerIdNumberInUse { get; set; }

        public string CallingAs
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.QueueCallerId_CallingAs, "Calling as");
            }
        }

        public string ChangeCallerID
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.QueueCallerId_ChangeCallerId, "Change Caller ID");
            }
        }

        public string ChangeTo
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.QueueCallerId_ChangeTo, "Change to");
            }
        }

        public string MakeOutgoingCallAs
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.QueueCallerId_MakeOutgoingCallAs, "Make outgoing call as");
            }
        }

        public string ResetCallerID
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.QueueCallerId_ResetCallerId, "Reset Caller ID");
            }
        }

        public cQueueCallerIdHandler()
            : base(FeatureLicense.CallControl)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<ActiveCallWindow, cActiveCallWindow>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireFeatureComponent<ST.DestinationTargetManager, cDestinationTargetManager>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
        }

        /// <summary>
        /// Skips initialisation entirely when the license module map lacks
        /// CallControl_ChangeCallerIdOnCall.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                return !this.GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.CallControl_ChangeCallerIdOnCall);
            }
        }

        protected override void Init(out cQueueCallerIdHandler data)
        {
            data = this;
            ConfReader conf = this.GetArgument<ConfReader>();

            // Outside a Mitel3300AX setup Init still returns this instance but subscribes to
            // nothing and leaves langconf, activecallview and StateMachine null, so none of the
            // handlers below is ever hooked up. IsDefined is checked first so AsBool is only read
            // for a defined key.
            if (conf.GetSwitchConfig().IsDefined(Brivevan.Cs.Plugins.Zydesk.Switch.ConfSwitch.Mitel3300AX) && conf.GetSwitchConfig().AsBool[Brivevan.Cs.Plugins.Zydesk.Switch.ConfSwitch.Mitel3300AX])
            {
                this.langconf = this.GetArgument<LanguageConfig>();

                this.activecallview = this.GetArgument<ActiveCallWindow>().ActiveCallView;
                this.activecallview.CallerIdChanged += new EventHandler(activecallview_CallerIdChanged);
                this.activecallview.ResetCallerId += new EventHandler(activecallview_ResetCallerId);
                this.StateMachine = this.GetArgument<StateMachine.StateMachine>();
                // Registration follows the assignments above because the listener uses
                // activecallview and the langconf-backed texts as soon as a target change arrives.
                this.GetArgument<ST.DestinationTargetManager>().RegisterListner(this.StateMachineTargetChanged);
                this.activecallview.ResetCallerIdText = this.ResetCallerID;
            }
        }

        private void StateMachineTargetChanged(ST.ITargetSetter setter, ST.Target target)
        {
            queueinformationtext = "";
            displayname = "";
            number = "";
            // Only Queue and User targets fill name and number; any other target type leaves both
            // empty.
            switch (target.Type)
            {
                case ST.TargetType.Queue:
                    {
                        QueueData queue = target.Queue;
                        if (queue != null && queue.IsVoiceQueue)
                        {
                            displayname = queue.Name;
                            number = queue.Number;
                        }
                        break;
                    }

                case ST.TargetType.User:
                    {
                        UserData userdata = target.User;
                        // Only users of the Brivevan type qualify.
                        if (userdata != null && userdata.Type == UsrTypeName.Brivevan)
                        {
                            displayname = userdata.Name;
                            number = userdata.Number;
                        }
                        break;
                    }
            }

            // Example: a voice queue named Support with number 2000 gives Support (2000). A name
            // equal to its number, say 2000 and 2000, leaves the text empty, which hides the
            // change link. With only a name or only a number, that value is used alone.
            if (!string.IsNullOrEmpty(displayname) && !string.IsNullOrEmpty(number))
            {
                if (displayname != number)
                {
                    queueinformationtext = displayname + " (" + number + ")";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(displayname))
                {
                    queueinformationtext = displayname ?? "";
                }
                else if (!string.IsNullOrEmpty(number))
                {
                    queueinformationtext = number ?? "";
                }
            }
            // Before a caller ID is taken over, a non-empty text offers the Change Caller ID link
            // under Make outgoing call as; an empty one clears all four view texts and hides the
            // link.
            if (!QueueCallerIdInUse)
            {
                if (!string.IsNullOrEmpty(queueinformationtext))
                {
                    activecallview.QueueInformationText = queueinformationtext;
                    activecallview.ShowChangeCallerIdLink = true;
                    activecallview.MakeOutgoingCallAsText = string.IsNullOrEmpty(queueinformationtext) ? "" : MakeOutgoingCallAs;
                    activecallview.ChangeCallerIdLinkText = ChangeCallerID;
                    activecallview.CallerIdTextColor = System.Drawing.Color.LightGray;
                }
                else
                {
                    activecallview.QueueInformationText = "";
                    activecallview.ShowChangeCallerIdLink = false;
                    activecallview.MakeOutgoingCallAsText = "";
                    activecallview.ChangeCallerIdLinkText = "";
                    activecallview.CallerIdTextColor = System.Drawing.Color.LightGray;
                }
            }
            else
            {
                // While an ID is in use, the shown queue text stays as chosen, and only the link
                // changes to offer Change to followed by the new target's text.
                if (!string.IsNullOrEmpty(queueinformationtext))
                {
                    activecallview.ChangeCallerIdLinkText = ChangeTo + " " + queueinformationtext;
                    activecallview.ShowChangeCallerIdLink = true;
                }
                else
                {
                    activecallview.ShowChangeCallerIdLink = false;
                }
            }
            activecallview.PushUpdateQueueCallerId();
        }

        /// <summary>
        /// Returns to the initial state: clears the in-use fields, hides both links and the labels,
        /// and sets Impersonating to null so the state machine stops impersonating.
        /// </summary>
        private void activecallview_ResetCallerId(object sender, EventArgs e)
        {
            QueueCallerIdInUse = false;
            CallerIDInfoInUse = "";
            CallerIdNumberInUse = "";
            activecallview.ShowResetCallerIdLink = false;
            activecallview.ShowChangeCallerIdLink = false;
            activecallview.QueueInformationText = "";
            activecallview.MakeOutgoingCallAsText = "";
            activecallview.CallerIdTextColor = System.Drawing.Color.Gray;
            StateMachine.Impersonating = null;
            activecallview.PushUpdateQueueCallerId();
        }

        private void activecallview_CallerIdChanged(object sender, EventArgs e)
        {
            QueueCallerIdInUse = true;
            // Copies the last target's text and number at click time; later target changes leave
            // these copies alone and only update the link text.
            CallerIDInfoInUse = queueinformationtext;
            CallerIdNumberInUse = number;
            activecallview.ShowResetCallerIdLink = true;
            activecallview.ShowChangeCallerIdLink = false;
            activecallview.QueueInformationText = queueinformationtext;
            activecallview.MakeOutgoingCallAsText = CallingAs;
            activecallview.CallerIdTextColor = System.Drawing.Color.Red;

            // The Impersonate value always carries TargetType.Queue, also when the last target was
            // a user, with the name and number from the last target change.
            StateMachine.Impersonating = new ST.Impersonate(ST.TargetType.Queue,displayname, number);

            activecallview.PushUpdateQueueCallerId();
        }
    }
}
