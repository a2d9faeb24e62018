/*
 * Groups the user settings into three sections, display, shortcuts and extended directory,
 * building each against the same configuration controller and language configuration and exposing
 * them through read-only properties.
 */
using System;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    public class UserConfig
    {
        private Display             display;
        public Display Display
        {
            get { return this.display; }
        }


        private Shortcuts           shortcuts;
        public Shortcuts Shortcuts
        {
            get { return this.shortcuts; }
        }

        private ExtendedDirectory extended;

        public ExtendedDirectory Extended
        {
            get { return this.extended; }
        }
        /// <summary>
        /// Display also receives the showManagedBy flag and custom column text, and
        /// ExtendedDirectory the SQL handler; constructing Display registers its terminals with the
        /// controller.
        /// </summary>
        public UserConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, UserParser userparser, GroupParser groupparser, Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf, MsSqlHandler sqlhandler, bool showManagedBy, String customColumnText)
        {
            this.display        =   new Display(configuration, langconf, showManagedBy, customColumnText);
            this.shortcuts      =   new Shortcuts(langconf, configuration);
            this.extended       =   new ExtendedDirectory(configuration, langconf, sqlhandler);
        }
    }
}
