/*
 * Provides the switch-licensed queue window built around the channel data view, and keeps that
 * view's empty-grid message in step with the state machine. Every state change, and every change
 * of the Connected property, re-reads Connected and IsLoggedIn and then picks a localized
 * placeholder text. The checks run in a fixed order: disconnected comes first, then not logged in,
 * then idle when the grid has no rows, and otherwise the placeholder is cleared so the rows show.
 * Init fetches the language config and state machine before subscribing, and the handlers rely on
 * both.
 */
using StateMachine;
using StateMachine.StateMachineEvents;
using System;
using System.ComponentModel;
using System.Linq;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cQueueChannelDataViewWindow : FeatureComponent<QueueChannelDataViewWindow>
    {
        /// <summary>
        /// Cached copies of the state machine values, refreshed only by StatusCheck and readable
        /// from outside.
        /// </summary>
        public bool Connected { get; set; } = false;
        public bool LoggedIn { get; set; } = false;

        private StateMachine.StateMachine statemachine;
        private UserProvider userprovider;
        private LanguageConfig langconf;

        /// <summary>
        /// Passing FeatureLicense.FAC_SWITCH to the base constructor ties this window to the switch
        /// license.
        /// </summary>
        public cQueueChannelDataViewWindow() : base(FeatureLicense.FAC_SWITCH)
        {
            this.RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            this.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            this.RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider, cSkinProvider>();
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireFeatureComponent<CallStatusTranslator, cCallStatusTranslator>();
            this.RequireFeatureComponent<SwitchChannelStatusDataProvider, cSwitchChannelStatusDataProvider>();
            this.RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config, cConfig>();
            this.RequireBackendComponent<UserProvider, cZUserProvider>();
            this.RequireFeatureComponent<ChannelTargetManager, cChannelTargetManager>();
        }

        protected override void Init(out QueueChannelDataViewWindow data)
        {
            langconf = this.GetArgument<LanguageConfig>();
            statemachine = this.GetArgument<StateMachine.StateMachine>();
            // The window receives the state machine and the channel target manager directly,
            // without going through this component.
            data = new QueueChannelDataViewWindow(statemachine, this.GetArgument<ChannelTargetManager>());

            // The window title uses the queue string with no fallback text.
            data.Text = langconf.EntryString(LanguageIdentifiers.string_queue);

            string dialoutLabel = langconf.EntryString(LanguageIdentifiers.string_dialout_, "Dialout");
            string emailonbehalfLabel = langconf.EntryString(LanguageIdentifiers.string_onbehalf_, "On behalf of");
            string noteLabelLabel = langconf.EntryString(LanguageIdentifiers.string_note, "Note");

            userprovider = this.GetArgument<UserProvider>();

            // No status check runs here, so the first placeholder is set by the first event after
            // subscribing.
            statemachine.StateChanged += StatemachineStateChanged;
            statemachine.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Every property name other than "Connected" is ignored; login changes arrive through
        /// StateChanged instead.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Connected"))
            {
                StatusCheck();
            }
        }

        private void StatemachineStateChanged(object sender, StateChangedEventArgs e)
        {
            StatusCheck();
        }

        /// <summary>
        /// Reads both values before SetStatusText, which depends on them in that order.
        /// </summary>
        private void StatusCheck()
        {
            Connected = statemachine.Connected;
            LoggedIn = statemachine.IsLoggedIn;

            SetStatusText();
        }

        /// <summary>
        /// Example: with Connected true and LoggedIn false, "Not logged in" is shown whatever the
        /// grid holds. With both true and an empty collection, the idle text is used.
        /// </summary>
        private void SetStatusText()
        {
            if (!Connected)
            {
                this.TData.ChannelDataView.Invalidate();
                this.TData.ChannelDataView.EmptyDisplayString = langconf.EntryString(LanguageIdentifiers.string_disconnected, "Disconnected from ClientManager");
            }
            else if (!LoggedIn)
            {
                this.TData.ChannelDataView.Invalidate();
                this.TData.ChannelDataView.EmptyDisplayString = langconf.EntryString(LanguageIdentifiers.string_notloggedin, "Not logged in");
            }
            else if (!this.TData.ChannelDataView.GridSource.Collection.Any())
            {
                this.TData.ChannelDataView.Invalidate();
                this.TData.ChannelDataView.EmptyDisplayString = langconf.EntryString(LanguageIdentifiers.string_idle);
            }
            else
            {
                this.TData.ChannelDataView.Invalidate(); // just to be sure the screen is updated even if GridSource has no changes
                // An empty string removes the placeholder while the grid has rows.
                this.TData.ChannelDataView.EmptyDisplayString = "";
            }
        }

    }
}
