/*
 * Builds the shared Refresh action for the time feature and keeps its keyboard shortcut in step
 * with the time configuration. Init creates the action with a localized group and text, seeds its
 * shortcut, returns it as the component output and subscribes to the configurator's Apply event.
 * The handler rereads the shortcut and refreshes the tooltip to match.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using Refresh = Brivevan.Cs.App.Zydesk.Features.Gant.Refresh;
    internal class cRefresh : FeatureComponent<Refresh>
    {
        /// <summary>
        /// Kept as fields because configurator_Apply runs after Init and needs the configurator's
        /// data and the action that Init created.
        /// </summary>
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;

        private Refresh refresh;

        private TimeConfig timeConfig;

        public cRefresh()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<TimeConfig, cTimeConfig>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
        }

        protected override void Init(out Refresh data)
        {
            timeConfig = GetArgument<TimeConfig>();
            LanguageConfig language = GetArgument<LanguageConfig>();
            refresh = new Refresh("gant_refresh", language.EntryString(LanguageIdentifiers.shortcutgroup_time), language.EntryString(LanguageIdentifiers.user_settings_shortcuts_time_refresh));
            refresh.KeyShortcut = timeConfig.Shortcuts.RefreshShortcut;
            data = refresh;
            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            configurator.Apply += configurator_Apply;
        }

        private void configurator_Apply(object sender, EventArgs e)
        {
            // Reassigned from timeConfig on every Apply, then passed to UpdateTooltipShortcut so
            // the tooltip shows the new shortcut.
            refresh.KeyShortcut = timeConfig.Shortcuts.RefreshShortcut;
            refresh.UpdateTooltipShortcut(refresh.KeyShortcut);
        }
    }
}
