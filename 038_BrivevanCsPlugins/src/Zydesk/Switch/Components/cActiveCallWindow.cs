/*
 * Builds and wires the switch plugin's active-call window. The constructor declares the components
 * this feature depends on. Init fetches them with GetArgument, fills the view's localized texts,
 * icons and formatters, and hands its collaborators to ActiveCallView.Init. It then registers the
 * window with the main form, the layout handler and the skin provider, and subscribes to
 * configuration Apply and device mute events. Each configuration Apply re-sends the active-call
 * info settings and re-registers keyboard shortcuts, whose handlers press view buttons only while
 * an MDI form is active. CallHistoryLang serves the view's history and button captions straight
 * from the language config.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.ID.Components;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;

using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.ID;

using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Switch.Components;

using Brivevan.Cs.Lib.Net.GateKeeper;

using StateMachine;
using Brivevan.Cs.Lib;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// Feature component that creates the ActiveCallWindow as its data and keeps references to the
    /// view, configuration, language config and shortcut provider, so event handlers can update the
    /// window after Init has returned.
    /// </summary>
    public class cActiveCallWindow : FeatureComponent<ActiveCallWindow>
    {
        public delegate Brivevan.Cs.Lib.Data.PresenceInfo GetPresenceInfoFromDn(string input);
        /// <summary>
        /// Signature for the presence lookup handed to the view; Init wraps
        /// PresenceAggregatorProxy.GetPresenceInfoFromUser in it.
        /// </summary>
        public delegate Brivevan.Cs.Lib.Data.PresenceInfo GetPresenceInfoFromUser(User user);

        private UserProvider userprovider;

        private Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config stringconfig;

        private PresenceAggregatorProxy presenceaggregatorproxy;

        /// <summary>
        /// Created in Init rather than fetched as an argument, and then filled by UpdateShortcuts.
        /// </summary>
        private KeyActionProvider keyactionprovider;

        /// <summary>
        /// Same object as data.ActiveCallView, cached so UpdateShortcuts, UpdateActiveCallInfo and
        /// the shortcut handlers can reach the view without going through the window.
        /// </summary>
        private ActiveCallView activeCallView;

        /// <summary>
        /// Assigned in Init only after ActiveCallView.Init has run, so HasUser and SelectedUser
        /// must not be read before that point.
        /// </summary>
        private ZUserColumn usercol;

        private Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf;

        Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig config;

        ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;

        DevicesAdaptorEvents deviceAdaptorEvents;

        /// <summary>
        /// True only when exactly one user is selected; with zero or several selected users it is
        /// false.
        /// </summary>
        private bool HasUser
        {
            get
            {
                return usercol.SelectedCount == 1;
            }
        }

        /// <summary>
        /// Reads the selection at index 0, so it depends on at least one user being selected; check
        /// HasUser first.
        /// </summary>
        private User SelectedUser
        {
            get
            {
                return usercol.SelectedAt(0);
            }
        }

        /// <summary>
        /// Set near the end of Init, just before the mute event is subscribed, so the mute handler
        /// always finds it assigned.
        /// </summary>
        ActiveCallWindow activeCallWindow;

        StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// Passes FeatureLicense.Core to the base class and declares each dependency as a pair of
        /// requested type and providing component. Init later resolves these by the first type
        /// argument through GetArgument. The Feature, Backend, Pre and Login variants place each
        /// dependency in a different category.
        /// </summary>
        public cActiveCallWindow() :base(FeatureLicense.Core)
        {
            this.RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            this.RequireFeatureComponent<ZUserColumn, cZUserColumn>();
            this.RequireFeatureComponent<SkinProvider, cSkinProvider>();
            this.RequireFeatureComponent<Brivevan.Cs.Mod.Switch.CallStatusTranslator, cCallStatusTranslator>();
            this.RequireFeatureComponent<CallStateTranslator, cCallStateTranslator>();
            this.RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            this.RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config, cConfig>();
            this.RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
            this.RequireBackendComponent<UserProvider, cZUserProvider>();
            this.RequireFeatureComponent<PresenceAggregatorProxy, cPresenceAggregatorProxy>();
            this.RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            this.RequireFeatureComponent<cCallerLookup, cCallerLookup>();
            this.RequireFeatureComponent<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig, cSwitchConfig>();
            this.RequireLoginComponent<Brivevan.Cs.Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            this.RequireFeatureComponent<Brivevan.Cs.Mod.Devices.DevicesAdaptorEvents, cDevicesAdaptorEvents>();
            this.RequireFeatureComponent<Brivevan.Cs.Mod.ID.CallIDProvider, cIDProvider>();
            this.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
        }

        /// <summary>
        /// The order of steps matters. langconf, config, keyactionprovider and activeCallView must
        /// all be assigned before the first UpdateShortcuts call, because that method reads all of
        /// them and also writes the view's IsServiceCenter flag.
        /// </summary>
        protected override void Init(out ActiveCallWindow data)
        {
            data = new ActiveCallWindow();
            
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            
            langconf = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();
            // The window caption comes from the language config, like every text set on the view
            // below.
            data.Text = langconf.EntryString(LanguageIdentifiers.Switch_ActiveCallWindowText);
            stringconfig = GetArgument<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config>();

            data.ActiveCallView.TextUnavailable = langconf.EntryString(LanguageIdentifiers.NQ_Unavailable);
            // This overload passes an English text together with the identifier; the entries above
            // and below mix both overloads.
            data.ActiveCallView.TextInactive = langconf.EntryString(LanguageIdentifiers.Switch_Presence_Inactive, "Inactive");
            // Removes every ampersand from the entry, so a text such as "&Disconnected" is shown
            // as "Disconnected".
            data.ActiveCallView.TextDisconnected = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Switch_Presence_Disconnected).Replace("&", "");
            data.ActiveCallView.TextPhoneForwarded = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Switch_Phone_Forwarded, "Phone Forwarded");
            data.ActiveCallView.TextCallbackNumber = langconf.EntryString(LanguageIdentifiers.Callback_Number);
            data.ActiveCallView.TextDialbackNumber = langconf.EntryString(LanguageIdentifiers.Dialback_Number);
            data.ActiveCallView.TextDialoutQueue = langconf.EntryString(LanguageIdentifiers.Dialout, "Dialout Queue");
            data.ActiveCallView.TextForwardingActive = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Switch_Forwarding_Active, "Forwarding active");
            data.ActiveCallView.TextCallForwardingAlways = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Switch_CallForwardingAlways, "Unconditional Forwarding Active");
            data.ActiveCallView.TextCallForwardingCalendar = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Switch_CallForwardingCalendar, "Calendar Forwarding Active");

            presenceaggregatorproxy = GetArgument<PresenceAggregatorProxy>();

            var presenceinfoprovider = GetArgument<CallIDProvider>();

            this.activeCallView = data.ActiveCallView;

            cCallerLookup si = GetArgument<cCallerLookup>();

            // Each instance starts with its own empty provider, which UpdateShortcuts fills.
            keyactionprovider = new KeyActionProvider();

            config = GetArgument<Config.SwitchConfig>();

            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            // After every Apply, configurator_Apply pushes the new active-call info settings to
            // the view and registers the shortcuts again.
            configurator.Apply += new EventHandler(configurator_Apply);
            // Runs the initial registration of shortcuts. It needs activeCallView, which was
            // assigned above at the same time as the view texts.
            UpdateShortcuts();

            userprovider = GetArgument<UserProvider>();
            Brivevan.Cs.Mod.Switch.CallStatusTranslator callstatustranslator = GetArgument<Brivevan.Cs.Mod.Switch.CallStatusTranslator>();
            CallStateTranslator callstatetranslator = GetArgument<CallStateTranslator>();

            // Both timer/state panels, incoming and outgoing, share one CallStateTranslator
            // instance.
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.setTranslator(callstatetranslator);
            data.ActiveCallView.ActiveCallViewTimerStateOutgoing.setTranslator(callstatetranslator);

            // The direction captions distinguish the incoming panel from the outgoing one.
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.CallDirectionText = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Switch_PhoneCallDirectionIncoming);
            data.ActiveCallView.ActiveCallViewTimerStateOutgoing.CallDirectionText = langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Switch_PhoneCallDirectionOutgoing);

            //Change the ServiceCenter-button when ServiceCenter license is enabled
            data.ActiveCallView.IsServiceCenter = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target);
            // Runs after IsServiceCenter and all Text properties have been set on the view. It
            // passes the state machine, the status translator and the CallHistoryLang adapter,
            // five channel bitmaps for transfer and camp outcomes, the user provider and a
            // presence lookup delegate. It also passes the other-queue icon and its caption, the
            // caller lookup component, TData, the configured auto-lookup flag, the callback dial
            // icon and the current active-call info settings.
            data.ActiveCallView.Init(
                newStateMachine,
                callstatustranslator,
                new CallHistoryLang(langconf),
                Brivevan.Cs.Plugins.Switch.Properties.Resources.switch_channel_transfered_withdrawn,
                Brivevan.Cs.Plugins.Switch.Properties.Resources.switch_channel_transfer_failed,
                Brivevan.Cs.Plugins.Switch.Properties.Resources.switch_channel_camped_withdrawn,
                Brivevan.Cs.Plugins.Switch.Properties.Resources.switch_channel_camped_returned,
                Brivevan.Cs.Plugins.Switch.Properties.Resources.switch_channel_camped_failed,
                userprovider,
                new GetPresenceInfoFromUser(presenceaggregatorproxy.GetPresenceInfoFromUser),
                new GScaleIcon(global::Brivevan.Cs.Plugins.Switch.Properties.Resources.switch_channel_call_other_queue),
                langconf.EntryString(LanguageIdentifiers.Switch_Channel_call_other_queue),
                si,
                TData,
                config.Lookup.AutoLookup,
                new GScaleIcon(Brivevan.Cs.Plugins.Switch.Properties.Resources.queueview_callback_dial),
                config.ActiveCallInfo.ActiveCallInfoSettings());

            // Fetched only now, after the view was initialized, and kept for the HasUser and
            // SelectedUser properties.
            usercol = GetArgument<ZUserColumn>();

            IZydeskForm main_form = GetArgument<IZydeskForm>();
            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler LayoutHand = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
            // Registers the window as an MDI child under the key "switch_active_call_window". The
            // returned ToolStripItemProvider is passed on to the layout handler.
            ToolStripItemProvider tsip = main_form.RegisterMdiChildForm(data, "switch_active_call_window");
            
            // The cast requires that the IZydeskForm instance is an MdiMainForm; any other
            // implementation throws InvalidCastException here.
            LayoutHand.Register(new MdiChildLayoutHandler(tsip, data, (MdiMainForm)main_form, "mdiform_switch_activecallwindow"));

            
            Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider skinprovider = GetArgument<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider>();
            // Registers the window with the skin provider like other skinned forms.
            skinprovider.Register(data);
            
            // Maps each incoming call state to its icon. Ringing, Hold and Talking use the same
            // resources as the outgoing panel, while Fetch shows the announce icon.
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Ringing, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallringing);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Hold, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallhold);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Fetch, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallannounce);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Offering, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecalloffering);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Talking, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecalltalking);

            // Incoming and outgoing call information both format phone numbers with the same
            // PhonenumberActiveFormatter from the string configuration.
            data.ActiveCallView.ActiveCallViewCallInformationIncoming.SetFormatter(stringconfig.PhonenumberActiveFormatter);

            // The outgoing panel maps only Dialing_Out, Talking, Hold and Ringing; chat and email
            // states get icons only on the incoming panel.
            data.ActiveCallView.ActiveCallViewTimerStateOutgoing.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Dialing_Out, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecalldialing);
            data.ActiveCallView.ActiveCallViewTimerStateOutgoing.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Talking, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecalltalking);
            data.ActiveCallView.ActiveCallViewTimerStateOutgoing.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Hold, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallhold);
            data.ActiveCallView.ActiveCallViewTimerStateOutgoing.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.Ringing, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallringing);

            data.ActiveCallView.ActiveCallViewCallInformationOutgoing.SetFormatter(stringconfig.PhonenumberActiveFormatter);

            // CHAT and RECEIVING_CHAT share one chat icon, and CHAT_OFFER has its own.
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.CHAT, Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallchat);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.RECEIVING_CHAT, Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallchat);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.CHAT_OFFER, Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallchatoffer);

            // Email states use two icons: EMAIL_OFFER and EMAIL_REQUEST_APPROVAL show the offer
            // icon, while WORKING_ON_EMAIL and EMAIL_IS_APPROVED show the accepted icon.
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.EMAIL_OFFER, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallemailoffer);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.WORKING_ON_EMAIL, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallemailaccepted);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.EMAIL_REQUEST_APPROVAL, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallemailoffer);
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetBitmap(Brivevan.Cs.Mod.Switch.ActiveCallView.CallState.EMAIL_IS_APPROVED, global::Brivevan.Cs.Plugins.Switch.Properties.Resources.activecallemailaccepted);
            
            // The mute bitmap is set only on the incoming panel, which is also the only panel the
            // mute handler updates.
            data.ActiveCallView.ActiveCallViewTimerStateIncomming.SetMuteBitmap(Brivevan.Cs.Plugins.Switch.Properties.Resources.mute);

            activeCallWindow = data;

            deviceAdaptorEvents = GetArgument<DevicesAdaptorEvents>();
            // Subscribed last, after activeCallWindow has been assigned, so the handler always
            // finds the window reference set.
            deviceAdaptorEvents.MuteActivated += new DevicesAdaptorEvents.MuteActivatedEventHandler(deviceAdaptorEvents_MuteActivated);       
        }

        // Only init if user has the license for switch or service center
        override protected bool AbortInit => !(GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Switch_Target) || GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target)); 

        /// <summary>
        /// Passes the device's mute flag to the incoming timer/state panel only; the outgoing panel
        /// is not changed.
        /// </summary>
        private void deviceAdaptorEvents_MuteActivated(object sender, DevicesAdaptorEvents.MuteActivatedEventArgs e)
        {
            activeCallWindow.ActiveCallView.ActiveCallViewTimerStateIncomming.SetMuted(e.muted);
        }

        /// <summary>
        /// Refreshes the info settings before the shortcuts, so both reflect the configuration that
        /// was just applied.
        /// </summary>
        private void configurator_Apply(object sender, EventArgs e)
        {
            UpdateActiveCallInfo();
            UpdateShortcuts();
        }
        /// <summary>
        /// Reads ActiveCallInfoSettings again from the current config on every call instead of
        /// keeping the value from Init.
        /// </summary>
        private void UpdateActiveCallInfo()
        {
           activeCallView.UpdateActiveCallInfo(config.ActiveCallInfo.ActiveCallInfoSettings());
        }       
        /// <summary>
        /// Called once from Init and again on every configuration Apply, reading the shortcut keys
        /// from config each time. The notes/history shortcut is always registered; lookup, callback
        /// message playback and callback dialing are added only when the license has the
        /// ServiceCenter module.
        /// </summary>
        private void UpdateShortcuts()
        {
            keyactionprovider.RegisterShortCut(config.Shortcuts.Notes, this.OnShortcut_History,
                                      langconf.EntryString(LanguageIdentifiers.Shortcut_OpenNoteAndHistory, "Open note and history on active call"),
                                      langconf.EntryString(LanguageIdentifiers.Shortcut_NotesShowActive, "Show history for active call"));

            // The chained assignment checks the license again, writes the result to the view's
            // IsServiceCenter flag and stores it locally in one step, so the view flag and the
            // registered shortcuts agree after each Apply.
            bool showcallerlookup = activeCallView.IsServiceCenter = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target);
            if (showcallerlookup)
            {
                // The three ServiceCenter shortcuts share the "Active Call Incoming" text as their
                // first text and differ in the second.
                keyactionprovider.RegisterShortCut(config.Shortcuts.Lookup, this.OnShortcut_Lookup,
                                         langconf.EntryString(LanguageIdentifiers.Switch_ActiveCallIncoming, "Active Call Incoming"),
                                         langconf.EntryString(LanguageIdentifiers.Switch_CallerLookup, "Switch Caller Lookup"));

                keyactionprovider.RegisterShortCut(config.Shortcuts.PlayCallbackMessage, this.OnShortcut_PlayCallbackMessage,
                                         langconf.EntryString(LanguageIdentifiers.Switch_ActiveCallIncoming, "Active Call Incoming"),
                                         langconf.EntryString(LanguageIdentifiers.Switch_PlayCallbackMessage));

                keyactionprovider.RegisterShortCut(config.Shortcuts.DialCallback, this.OnShortcut_DialCallback,
                                         langconf.EntryString(LanguageIdentifiers.Switch_ActiveCallIncoming, "Active Call Incoming"),
                                         langconf.EntryString(LanguageIdentifiers.Switch_DialCallbackNumber));

            }
        }

        /// <summary>
        /// Clicks the view's lookup button and returns true only while MdiForm reports an active
        /// form; otherwise it does nothing and returns false.
        /// </summary>
        private bool OnShortcut_Lookup(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                activeCallView.ClickLookupButton();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same guard as the lookup handler, but clicks the history button; this is the only
        /// shortcut registered whatever the license.
        /// </summary>
        private bool OnShortcut_History(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                activeCallView.ClickHistoryButton();
                return true;
            }
            return false;
        }
        /// <summary>
        /// With an active MDI form it clicks the play-message button and returns true; otherwise it
        /// returns false.
        /// </summary>
        private bool OnShortcut_PlayCallbackMessage(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                activeCallView.ClickPlayMessagebutton();
                return true;
            }
            return false;
        }
        /// <summary>
        /// With an active MDI form it clicks the dial-callback button and returns true; otherwise
        /// it returns false.
        /// </summary>
        private bool OnShortcut_DialCallback(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                activeCallView.ClickDialCallbackButton();
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// Adapts the language config to the view's history Lang interface. Each property calls
    /// EntryString on every read and caches nothing, so the text comes from the config at the
    /// moment it is read.
    /// </summary>
    class CallHistoryLang : ActiveCallViewHistoryInformation.Lang
    {
        Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf;

        /// <summary>
        /// Keeps the given language config for later lookups; it is the same instance Init fetched
        /// as langconf.
        /// </summary>
        public CallHistoryLang(Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        public string Camp{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_camped, "Camp");}}
        public string CampWithdrawn{get{return langconf.EntryString(LanguageIdentifiers.Models_CHANNEL_MSG_CAMP_WITHDRAWN, "Camp Withdrawn");}}
        public string NoAnswer{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_No_Answer, "No answer");}}
        public string Aborted{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_Aborted, "Aborted");}}
        public string Cancelled{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_Cancelled, "Cancelled");}}
        public string TimedOut{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_Timed_out, "Timed out");}}
        /// <summary>
        /// The transfer captions use the single-argument overload and pass no English text, unlike
        /// the camp and timeout captions above.
        /// </summary>
        public string TransferWithdrawn{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_transfer_withdrawn);}}
        public string TransferFailed{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_transfer_failed);}}
        public string Transferred{get{return langconf.EntryString(LanguageIdentifiers.Switch_Channel_Transferred);}}

        public string Notes { get { return langconf.EntryString(LanguageIdentifiers.Vendor3_ACT_NOTES, "Notes"); } }
        public string History { get { return langconf.EntryString(LanguageIdentifiers.Datastore_XA_XMS_HISTORY, "History"); } }

        public string Lookup { get { return langconf.EntryString(LanguageIdentifiers.Vendor3_ACT_LU, "Lookup"); } }

        public string Finish{get{ return langconf.EntryString(LanguageIdentifiers.Vendor3_BTTN_FINISH, "Finish");}}
        public string PlayingMessage{get{return langconf.EntryString(LanguageIdentifiers.INFO_PLAYING_MESSAGE);}}
        public string Stop{get{return langconf.EntryString(LanguageIdentifiers.INFO_STOP_PLAYBACK);}}
        public string MessageLeftStopCallingAndHearNow{get{return langconf.EntryString(LanguageIdentifiers.Switch_Callback_Stop_Calling_And_Hear_Now);}}
        public string CallbackMessage{get{return langconf.EntryString(LanguageIdentifiers.Callback_Message);}}
        public string Call {get { return langconf.EntryString(LanguageIdentifiers.INCALL_BUTTON_CALL); }}
        public string Play {get { return langconf.EntryString(LanguageIdentifiers.INCALL_BTN_PLAY); } }

        /// <summary>
        /// Captions for the enter-number prompt of call control: header, field label and cancel
        /// button.
        /// </summary>
        public string CallControlHeader { get { return langconf.EntryString(LanguageIdentifiers.Call_Control_Enter_number, "Enter new number"); } }
        public string CallControlNumber { get { return langconf.EntryString(LanguageIdentifiers.Display_Number, "Number"); } }
        public string CallControlCancel { get { return langconf.EntryString(LanguageIdentifiers.General_Cancel, "Cancel"); } }

        public string CallCustom {get { return langconf.EntryString(LanguageIdentifiers.Contacts_Call_Custom, "Call custom number"); }}

    }
}
