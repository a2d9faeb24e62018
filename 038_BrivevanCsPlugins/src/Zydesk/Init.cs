/*
 * Builds this plugin's root components as a lazy sequence, in a fixed order. Most are constructed
 * directly. Those whose classes hold WPF types go through WpfComponent, which runs the factory
 * lambda and returns a LeftOutComponent when that class cannot be loaded. Nothing is constructed,
 * and nothing is logged, until the caller starts enumerating.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Plugins.Zydesk
{
    /// <summary>
    /// Defines the <see cref="Init" />.
    /// </summary>
    public class Init
    {
        /// <summary>
        /// A component whose class holds WPF types. Mono has no WPF: there the class cannot be
        /// loaded, so a LeftOutComponent for its data type (given by full name) comes instead, and
        /// the controller cancels what requires it. The factory is a separate method, so the
        /// iterator itself is compiled without these classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Lib.Controller.RootComponent WpfComponent(string data, System.Func<Lib.Controller.RootComponent> create)
        {
            // Only the three exception types listed below are caught. Any other exception thrown
            // while constructing the component passes out of this method and out of the iterator,
            // which ends the enumeration at that point.
            try
            {
                // The factory is invoked here, so a class that cannot be loaded fails inside this
                // call and not in the iterator that passed the lambda.
                return create();
            }
            catch (System.Exception ex) when (ex is System.TypeLoadException || ex is System.IO.FileNotFoundException || ex is System.IO.FileLoadException)
            {
                // The log names only the exception message; the name passed in as data is not
                // included in this line.
                Lib.Data.Log.LogWarningTopLevel("RootComponent", "Component left out, its WPF types cannot be loaded: " + ex.Message);
                // The LeftOutComponent is built from the data string and not from the class the
                // factory would have made. That string often names a different type than the
                // component class.
                return new Lib.Controller.LeftOutComponent(data);
            }
        }

        /// <summary>
        /// The GetComponents.
        /// </summary>
        /// <returns>The <see cref="IEnumerable{RootComponent}"/>.</returns>
        public static IEnumerable<Lib.Controller.RootComponent> GetComponents()
        {
            // Because GetComponents is an iterator, this log line runs on the first MoveNext and
            // not when GetComponents is called.
            Lib.Data.Log.LogOkLowLevel("RootComponent", "Loading Switch components");
            // The data name here is a window type, while the class constructed is
            // cActiveCallWindow.
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.ActiveCallWindow", () => new Switch.Components.cActiveCallWindow());
            // Components created directly are not wrapped, so a load failure in any of them is not
            // turned into a LeftOutComponent.
            yield return new Switch.Components.cCallHistoryHandler();
            yield return new Switch.Components.cSipTrunkHandler();
            yield return new Switch.Components.cCallHistoryWindow();
            yield return new Switch.Components.cCallStateTranslator();
            yield return new Switch.Components.cCallStatusTranslator();
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.Components.cConnectionStatusDisplay", () => new Switch.Components.cConnectionStatusDisplay());
            yield return new Switch.Components.cEvents();
            yield return new Switch.Components.cGanttCampOnBusyColumn();
            yield return new Switch.Components.cGanttModifier();
            yield return new Switch.Components.cILanguageConfig();
            yield return new Switch.Components.cIniSettings();
            // Fully qualified names resolve to Brivevan.Cs.Plugins.Switch.Components. The short
            // Switch.Components names used elsewhere resolve, inside this namespace, to
            // Brivevan.Cs.Plugins.Zydesk.Switch.Components.
            yield return WpfComponent("Brivevan.Cs.Plugins.Switch.Components.IncomingChannelsHost", () => new Brivevan.Cs.Plugins.Switch.Components.cIncomingChannelsOverview());
            yield return new Switch.Components.cAutoSearch();
            // The data name belongs to another module's type, while cSoftphone is what gets
            // constructed.
            yield return WpfComponent("Brivevan.Cs.Mod.SipekSoftphone.Operator", () => new Switch.Components.cSoftphone());
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.Components.cSound", () => new Switch.Components.cSound());
            yield return new Switch.Components.cStringformatting();
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.SwitchMinimized", () => new Switch.Components.cSwitchBehaviour());
            yield return new Switch.Components.cSwitchChannelStatusDataProvider();
            yield return new Switch.Components.cSwitchConfig();
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.Components.cToolStripItems", () => new Switch.Components.cToolStripItems());
            yield return WpfComponent("Brivevan.Cs.Mod.Devices.DevicesAdaptor", () => new Switch.Components.cDevicesManager());
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.Components.cAgentExtension", () => new Switch.Components.cAgentExtension());
            yield return new Switch.Components.cDevicesAdaptorEvents();
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.Components.cMessageTemplateAutoFill", () => new Switch.Components.cMessageTemplateAutoFill());
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.Components.cCFUBreakthrough", () => new Switch.Components.cCFUBreakthrough());
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.ContactCenter.ContactCenterForm", () => new Switch.Components.cContactCenterForm());
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.Components.cCallerLookup", () => new Switch.Components.cCallerLookup());
            yield return new Switch.Components.cCallerLookupBlacklist();
            yield return new Switch.Components.cILocalLoggerHandler();
            yield return new Switch.Components.cSwitchEventStateManager();
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.UserDetailsDial", () => new Switch.Components.cUserDetailsDial());
            yield return new Brivevan.Cs.Plugins.Switch.Components.cSwitchSkinProvider();
            // Here the data name is an interface, not the class that is constructed.
            yield return WpfComponent("Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler", () => new Brivevan.Cs.Plugins.Switch.Components.cBroadTouchDeviceHandler());
            yield return new Brivevan.Cs.Plugins.Switch.Components.cCallRecorder();
            yield return new Switch.Components.cPlantronicsDriver();
            yield return new Switch.Components.cSennheiserDriver();
            yield return new Switch.Components.cJabraDriver40();
            // Wrapped like the other WPF components, unlike the three device drivers yielded just
            // before it.
            yield return WpfComponent("Brivevan.Cs.Mod.Devices.Kuando.KuandoBusylight", () => new Switch.Components.cKuandoBusylight());
            yield return WpfComponent("Brivevan.Cs.Plugins.Switch.Components.cSwitchNumberColumnClicks", () => new Brivevan.Cs.Plugins.Switch.Components.cSwitchNumberColumnClicks());
            yield return WpfComponent("Brivevan.Cs.Plugins.Zydesk.Switch.AgentOverviewHost", () => new Switch.Components.cAgentOverview());
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.QueueOverview.Views.QueueOverviewHost", () => new Brivevan.Cs.Plugins.Switch.Components.cQueueOverview());
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.AdministerQueues.AdministerQueuesWindow", () => new Brivevan.Cs.Plugins.Switch.Components.cAdministerQueues());
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.NewTransferWindow.Views.TransferWindowHost", () => new Brivevan.Cs.Plugins.Switch.Components.cNewTransferWindow());
            yield return new Brivevan.Cs.Plugins.Switch.Components.cPresenceAggregatorProxy();
            yield return WpfComponent("Brivevan.Cs.Plugins.Switch.Components.cSpeechController", () => new Brivevan.Cs.Plugins.Switch.Components.cSpeechController());
            yield return WpfComponent("Brivevan.Cs.Mod.SwitchChat.ChatWindow", () => new Switch.Components.cChatWindow());
            yield return new Brivevan.Cs.Plugins.Switch.Components.cStandardChatMessageManager();
            yield return WpfComponent("Brivevan.Cs.Plugins.Switch.Components.cTransferHandler", () => new Brivevan.Cs.Plugins.Switch.Components.cTransferHandler());
            yield return new Brivevan.Cs.Plugins.Switch.Components.cMailWindow();
            yield return new Brivevan.Cs.Plugins.Switch.Components.cMailTransporter();
            yield return new Brivevan.Cs.Plugins.Switch.Components.cStandardEmailMessageManager();
            yield return WpfComponent("Brivevan.Cs.Plugins.Switch.Config.StandardEmailMessageConfig", () => new Brivevan.Cs.Plugins.Switch.Components.cStandardEmailMessageConfig());
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.SecretaryForm", () => new Brivevan.Cs.Plugins.Switch.Components.cSecretaryForm());
            yield return WpfComponent("Brivevan.Common.Chat.Interface.ChatUserProxy", () => new Brivevan.Cs.Plugins.Switch.Components.cXMPPChatHandler());
            yield return new Brivevan.Cs.Plugins.Switch.Components.cStandardMessageManager();
            yield return WpfComponent("Brivevan.Cs.Plugins.Switch.Components.cQueueCallerIdHandler", () => new Brivevan.Cs.Plugins.Switch.Components.cQueueCallerIdHandler());
            yield return WpfComponent("Brivevan.Cs.Mod.Switch.Supervisor.SupervisorMainWindow", () => new Brivevan.Cs.Plugins.Switch.Components.cSupervisor());
            // The data name has no Brivevan prefix, unlike the other names passed to WpfComponent.
            yield return WpfComponent("StateMachine.StateMachine", () => new Brivevan.Cs.Plugins.Switch.Components.cNewStateMachine());
            yield return new Brivevan.Cs.Plugins.Switch.Components.cDestinationTargetManager();
            yield return new Brivevan.Cs.Plugins.Switch.Components.cChannelTargetManager();
            yield return new Brivevan.Cs.Plugins.Switch.Components.cTaskbarAgentStatus();
            yield return new Brivevan.Cs.Plugins.Switch.Components.cAutomation();
            // Last yield; the enumeration ends after this component.
            yield return WpfComponent("Brivevan.Cs.Plugins.Switch.Components.cFreeSeatingHelper", () => new Brivevan.Cs.Plugins.Switch.Components.cFreeSeatingHelper());

        }
    }
}
