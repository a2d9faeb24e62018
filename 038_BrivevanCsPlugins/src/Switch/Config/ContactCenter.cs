/*
 * Builds three checkbox settings for contact-center behaviour, labels each from the language
 * config, and registers each with the configurator so it can be shown and stored. Each checkbox is
 * tied to an endpoint and a config ID and uses the controller's string entry handler. Two of them
 * sit under SWITCHCONTACTCENTER and one under SWITHCONTACTCENTERFILTERUPDATE. The read-only
 * properties return each checkbox's Value on every access, so callers see the current state, not a
 * value captured at construction.
 */
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class ContactCenter
    {
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> activateOnCallTerminal;
        public bool ActivateOnCall { get => activateOnCallTerminal.Value; }
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> disableHelpOnControl;
        public bool DisableHelpOnControl { get => disableHelpOnControl.Value; }
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> removeAdminstrateQueues;
        public bool RemoveAdministrateQueues { get => removeAdminstrateQueues.Value; }


        public ContactCenter(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf)
        {
            activateOnCallTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.SWITCHCONTACTCENTER, ConfigIDs.Activate_centered_call_view, conf.StringConfigEntryHandler);
            activateOnCallTerminal.Desc = langconf.EntryString(LanguageIdentifiers.Automatically_activates_contact_center_when_you_are_active_on_a_call);
            disableHelpOnControl = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.SWITCHCONTACTCENTER, ConfigIDs.Disable_help_on_control, conf.StringConfigEntryHandler);
            disableHelpOnControl.Desc = langconf.EntryString(LanguageIdentifiers.Disables_the_info_when_an_agent_takes_control_over_the_desk);
            removeAdminstrateQueues = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.SWITHCONTACTCENTERFILTERUPDATE, ConfigIDs.AdministrateFilterUpdate, conf.StringConfigEntryHandler);
            // Unlike the two labels above, this lookup passes an English fallback text. The
            // identifier and the fallback are used exactly as they are written.
            removeAdminstrateQueues.Desc = langconf.EntryString(LanguageIdentifiers.Disable_the_adminsitrate_queues_option, "Disable the adminsitrate queues option");
            // Only this checkbox is flagged RequiresRestart; the other two keep whatever default
            // the checkbox type has.
            removeAdminstrateQueues.RequiresRestart = true;

            // Each registration repeats the endpoint given to that checkbox's constructor. When a
            // setting is moved to another endpoint, change both places together.
            conf.RegisterTerminal(ConfigEndpoint.SWITCHCONTACTCENTER, activateOnCallTerminal);
            conf.RegisterTerminal(ConfigEndpoint.SWITCHCONTACTCENTER, disableHelpOnControl);
            conf.RegisterTerminal(ConfigEndpoint.SWITHCONTACTCENTERFILTERUPDATE, removeAdminstrateQueues);
        }
    }
}
