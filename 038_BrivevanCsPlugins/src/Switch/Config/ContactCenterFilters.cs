/*
 * Defines two contact-center filter checkboxes under the contactcenter_filter endpoint, both
 * flagged RequiresRestart. Their ValueChanged notifications become de-duplicated public events.
 * Each handler compares the checkbox's current Value with the value it remembered from the
 * previous notification. It raises its event only when the two differ and a subscriber exists, and
 * then stores the current value. The remembered values start as false, so a first notification
 * reporting true raises the event and one reporting false does not.
 */
using System;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class ContactCenterFilters
    {
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> showAllQueuesFilter;
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> showSameQueuesOnly;
        public bool ShowAllQueuesFilter { get => showAllQueuesFilter.Value; }
        public bool ShowSameQueuesOnly { get => showSameQueuesOnly.Value; }

        /// <summary>
        /// These hold the last value each handler saw, not the stored setting. Both start false.
        /// </summary>
        bool lastAllQueuesFilterValue;
        bool prevShowSameQueueOnlyValue;

        public event EventHandler OnUpdate;
        public event EventHandler OnUpdateSameQueueOnly;

        public ContactCenterFilters(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf)
        {
            showAllQueuesFilter = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.contactcenter_filter, ConfigIDs.ShowAllQueuesFilter, conf.StringConfigEntryHandler);
            showAllQueuesFilter.Desc = langconf.EntryString(LanguageIdentifiers.Show_all_queues_filter, "Show all queues filter");
            showAllQueuesFilter.RequiresRestart = true;

            conf.RegisterTerminal(ConfigEndpoint.contactcenter_filter, showAllQueuesFilter);
            showAllQueuesFilter.ValueChanged += showAllQueuesFilter_ValueChanged;

            showSameQueuesOnly = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.contactcenter_filter, ConfigIDs.ShowSameQueues, conf.StringConfigEntryHandler);
            showSameQueuesOnly.Desc = langconf.EntryString(LanguageIdentifiers.Show_only_agents_in_same_queues, "Show only agents in same queues");
            showSameQueuesOnly.RequiresRestart = true;

            conf.RegisterTerminal(ConfigEndpoint.contactcenter_filter, showSameQueuesOnly);
            showSameQueuesOnly.ValueChanged += showSameQueuesOnly_ValueChanged;
        }

        public void showAllQueuesFilter_ValueChanged(object sender, EventArgs e)
        {
            // The event is raised only on a real change. If the remembered value is false and
            // Value is true, OnUpdate fires; a second notification that still reads true does not
            // fire it.
            if (OnUpdate != null && (lastAllQueuesFilterValue != showAllQueuesFilter.Value))
                OnUpdate?.Invoke(sender, e);
            // This is stored even when no one is subscribed, so a subscriber added later hears
            // only of changes made after it subscribed.
            lastAllQueuesFilterValue = showAllQueuesFilter.Value;
        }

        public void showSameQueuesOnly_ValueChanged(object sender, EventArgs e)
        {
            // This follows the same rule as the handler above, with its own remembered value, so
            // the two filters never suppress each other's events.
            if (OnUpdateSameQueueOnly != null && (prevShowSameQueueOnlyValue != showSameQueuesOnly.Value))
                OnUpdateSameQueueOnly?.Invoke(sender, e);
            prevShowSameQueueOnlyValue = showSameQueuesOnly.Value;
        }
    }
}
