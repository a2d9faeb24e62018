/*
 * Builds the state machine feature and keeps it in step with configuration and the main window.
 * Init creates the state machine from host arguments, wrapping language config and controller in
 * the adapter classes, then wires config-change events and the main form's Load event to handlers.
 * The two location handlers hand the state machine the main form's bounds, or the primary screen's
 * while the form is minimized, before a warning or the reason-code window is shown. OnLoaded, run
 * on form load, sets the distribution mode and, if configured, waits for the controller to finish
 * initializing and then logs in Active or Inactive.
 */
using System;
using System.Windows.Forms;
using StateMachine;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;
using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cNewStateMachine : FeatureComponent<global::StateMachine.StateMachine>
	{
        /// <summary>
        /// Captured in Init; ShowQueueWarningOnUpdate reads it, while OnFollowMeOverrideChanged and
        /// OnLoaded fetch the config again through GetArgument.
        /// </summary>
        private SwitchConfig config;
        /// <summary>
        /// Kept because the location handlers reach StateMachineWarnings and ReasonCodeWindow
        /// through this field.
        /// </summary>
        private global::StateMachine.StateMachine StateMachine;
        /// <summary>
        /// Null when the form argument is not a ZydeskForm; in that case OnLoaded is never
        /// subscribed.
        /// </summary>
        private ZydeskForm mainform;

        protected override void Init(out global::StateMachine.StateMachine data)
        {
            config = GetArgument<SwitchConfig>();

            var interfaces = GetArgument<ConfReader>().GetInterfacesConfig();
            // The address stored under ConfInterfaces.thisIP in the interfaces config; it goes in
            // as the constructor's final argument.
            var lastip = interfaces[ConfInterfaces.thisIP];

            data = new global::StateMachine.StateMachine(
                GetArgument<GateKeeper>(),
                GetArgument<ProfileProvider>().GetLicenseProfile(),
                GetArgument<UserBaseProvider>(),
                GetArgument<global::StateMachine.StateMachineHelpers.DestinationTargetManager>(),
                GetArgument<global::StateMachine.StateMachineHelpers.ChannelTargetManager>(),
                new ReasonCodeLang(GetArgument<LanguageConfig>()),
                new StateMachineMessageLang(GetArgument<LanguageConfig>()),
                GetArgument<ConnectionStatus>(),
                new ApplicationController(GetArgument<global::Brivevan.Cs.App.Zydesk.Controller.Controller>()), lastip);

            StateMachine = data;
            StateMachine.StateMachineWarnings.WarningLocationEvent += GetMainFormLocation;
            // ReasonCodeWindow can be null on a new state machine, so its position handler is
            // wired only when the window exists.
            if (StateMachine.ReasonCodeWindow != null)
            {
                StateMachine.ReasonCodeWindow.ReasonCodeShowPosition += SetReasonCodeLocation;
            }

            // The initial value is copied now and the handler keeps it current; without the
            // subscription later config changes would not reach the state machine.
            data.FollowMeOverride = config.FollowMe.Extension;
            config.FollowMe.ExtensionChanged += OnFollowMeOverrideChanged;
            
            data.ShowQueueWarning = config.IConfig.ShowQueueWarning;
            config.IConfig.ShowQueueWarningOnUpdate += ShowQueueWarningOnUpdate;

            // The "as" cast yields null for any other IZydeskForm, and then OnLoaded never runs:
            // no auto-login, no distribution mode and no reason-code timeout.
            mainform = GetArgument<IZydeskForm>() as ZydeskForm;
            if (mainform != null)
              {
              mainform.Load += OnLoaded;
               }
        }

        /// <summary>
        /// With the form minimized its own bounds are not usable, so the primary screen stands in;
        /// on a 1920x1080 primary screen the owner becomes width 1920, height 1080, left 0, top 0.
        /// </summary>
        private void GetMainFormLocation(object sender, EventArgs e)
        {
            if (mainform.WindowState == FormWindowState.Minimized)
            {
                System.Drawing.Rectangle windowSize = Screen.PrimaryScreen.Bounds;
                StateMachine.StateMachineWarnings.NonWPFOwnerWidth = windowSize.Width;
                StateMachine.StateMachineWarnings.NonWPFOwnerHeight = windowSize.Height;
                StateMachine.StateMachineWarnings.NonWPFOwnerLeft = windowSize.Left;
                StateMachine.StateMachineWarnings.NonWPFOwnerTop = windowSize.Top;
            }
            else 
            {
            StateMachine.StateMachineWarnings.NonWPFOwnerWidth = mainform.Width;
             StateMachine.StateMachineWarnings.NonWPFOwnerHeight = mainform.Height;
             StateMachine.StateMachineWarnings.NonWPFOwnerLeft = mainform.Left;
             StateMachine.StateMachineWarnings.NonWPFOwnerTop= mainform.Top;
            }
        }

        /// <summary>
        /// Same choice as GetMainFormLocation, applied to the reason-code window's owner bounds.
        /// </summary>
        private void SetReasonCodeLocation(object sender, EventArgs e)
        {
            if (mainform.WindowState == FormWindowState.Minimized)
            {
                System.Drawing.Rectangle windowSize = Screen.PrimaryScreen.Bounds;
                StateMachine.ReasonCodeWindow.NonWPFOwnerWidth = windowSize.Width;
                StateMachine.ReasonCodeWindow.NonWPFOwnerHeight = windowSize.Height;
                StateMachine.ReasonCodeWindow.NonWPFOwnerLeft = windowSize.Left;
                StateMachine.ReasonCodeWindow.NonWPFOwnerTop = windowSize.Top;
            }
            else
            {
                StateMachine.ReasonCodeWindow.NonWPFOwnerWidth = mainform.Width;
                StateMachine.ReasonCodeWindow.NonWPFOwnerHeight = mainform.Height;
                StateMachine.ReasonCodeWindow.NonWPFOwnerLeft = mainform.Left;
                StateMachine.ReasonCodeWindow.NonWPFOwnerTop = mainform.Top;
            }
        }

        private void OnFollowMeOverrideChanged(object sender, EventArgs e)
        {
            TData.FollowMeOverride = GetArgument<SwitchConfig>().FollowMe.Extension;
        }

        private void ShowQueueWarningOnUpdate(object sender, EventArgs e)
        {
            TData.ShowQueueWarning = config.IConfig.ShowQueueWarning;
        }

        void OnLoaded(object sender, EventArgs e)
        {
            // Only the CallCenter user mode maps to CallCenter distribution; every other mode
            // becomes ServiceCenter.
            var distrMode = GetArgument<SwitchConfig>().IConfig.UserMode == global::Brivevan.Cs.Mod.Switch.SwitchUserMode.CallCenter
                       ? global::Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.DistributionMode.CallCenter
                       : global::Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.DistributionMode.ServiceCenter;

            TData.DistributionModeLastOrDefault = distrMode;

            if (GetArgument<SwitchConfig>().Behaviour.ConnectAtStartup)
            {
                // Polls every 100 ms until the controller reports AllInitialized, holding up the
                // Load handler, and with it the form's thread, for the whole wait.
                while (!GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().AllInitialized)
                {
                    System.Threading.Thread.Sleep(100);
                }

                var zui = GetArgument<ZydeskUserIdentifier>();
                bool adminLogin = zui.ZydeskUser.ActiveAuthLevel == AuthLevel.Administrator;
                // Active login needs all three: administer-queue not shown at startup, no
                // administrator login and no free-seating guest service; for example an
                // administrator with that setting off still logs in Inactive.
                if (!GetArgument<SwitchConfig>().Behaviour.ShowAdministerQueueAtStartup.Value && !adminLogin && !TData.AgentHasFreeSeatingGuestService)
                {
                    TData.SafeLogin(global::Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.WorkState.Active, distrMode);
                }
                else
                {
                    TData.SafeLogin(global::Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.WorkState.Inactive, distrMode);
                }
            }
            // Set whether or not ConnectAtStartup triggered a login.
            var reasonCodesTimeout = GetArgument<SwitchConfig>().IConfig.ReasonCodesTimeout;
            TData.ReasonCodesTimeout = reasonCodesTimeout;
        }
    }
}
