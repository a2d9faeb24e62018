using System;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Location.Config
{
    /// <summary>
    /// The start-up login settings of this workstation, kept in the local store (MiscData): whether
    /// the login window is always shown, and whether the level choice is always asked or skipped
    /// when possible. Shown as the "Startup / Login" page of the settings window.
    /// </summary>
    public class LocationConfig
    {
        /// <summary>A setting read from and written to the local store.</summary>
        public class Setting<T>
        {
            private readonly Func<T> get;
            private readonly Action<T> set;

            public Setting(Func<T> get, Action<T> set)
            {
                this.get = get;
                this.set = set;
            }

            public T Value
            {
                get { return get(); }
                set { set(value); }
            }
        }

        public readonly Setting<bool> promptLocation;
        public readonly Setting<ListItem<AuthLevelConfig>> authlevel;

        public LocationConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator, ConfigurationStructure structure, LanguageConfig langconf, ZydeskUserIdentifier identifier, MiscData misc)
        {
            promptLocation = new Setting<bool>(() => misc.Startup_PromptLocationForm, v => misc.Startup_PromptLocationForm = v);
            authlevel = new Setting<ListItem<AuthLevelConfig>>(
                () => new ListItem<AuthLevelConfig>(misc.Environment_AuthLevelConfig, misc.Environment_AuthLevelConfig.ToString()),
                v => misc.Environment_AuthLevelConfig = v.Data);

            LocationSettingsControl control = new LocationSettingsControl(identifier.ZydeskUser.ActiveAuthLevel, langconf, identifier, this);
            configurator.RegisterTerminal(ConfigEndpoint.startup_login, new FormTerminals<ConfigEndpoint>.EmptyControl<LocationSettingsControl>(ConfigEndpoint.startup_login, control));
        }

        public AuthLevelConfig Authlevel
        {
            get { return authlevel.Value.Data; }
            set { authlevel.Value = new ListItem<AuthLevelConfig>(value, value.ToString()); }
        }
    }
}
