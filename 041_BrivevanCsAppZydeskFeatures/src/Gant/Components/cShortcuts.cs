/*
 * Exposes fourteen checkbox settings that switch individual Gantt grid keyboard and mouse-wheel
 * mappings on or off, and hands the component to the Gantt grid as its keyboard configuration.
 * Init registers a Gantt node under the shortcuts branch of the configuration tree. It then builds
 * one CheckBoxTerminal per mapping, bound to the configurator's string entry handler, and attaches
 * all of them to that node's endpoint. The grid queries the IMdiGridKeyboardEnabled properties,
 * each of which reads its terminal's Value at the time of the call. The terminal fields stay null
 * until Init runs, so the grid is pointed at this object only as the last step.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class cShortcuts : FeatureComponent<cShortcuts>, IMdiGridKeyboardEnabled
    {
        /// <summary>
        /// One terminal per mapping; each is assigned once in Init and read only by its matching
        /// interface property below.
        /// </summary>
        private CheckBoxTerminal mousewheel;

        private CheckBoxTerminal keydown;

        private CheckBoxTerminal keyup;

        private CheckBoxTerminal keypagedown;

        private CheckBoxTerminal keypageup;

        private CheckBoxTerminal keyenter;

        private CheckBoxTerminal keyescape;

        private CheckBoxTerminal keyspace;

        private CheckBoxTerminal keyadd;

        private CheckBoxTerminal keysubtract;

        private CheckBoxTerminal keymultiply;

        private CheckBoxTerminal keydivide;

        private CheckBoxTerminal keyhome;

        private CheckBoxTerminal keyend;

        /// <summary>
        /// These are explicit interface members, visible only through IMdiGridKeyboardEnabled. Each
        /// reads Value at call time rather than a copy taken at start-up, so a later change to a
        /// terminal's value is seen on the next query without reassigning KeyboardConfig.
        /// </summary>
        bool IMdiGridKeyboardEnabled.MouseWheelActive => mousewheel.Value;

        bool IMdiGridKeyboardEnabled.KeyDownActive => keydown.Value;

        bool IMdiGridKeyboardEnabled.KeyUpActive => keyup.Value;

        bool IMdiGridKeyboardEnabled.KeyPageDownActive => keypagedown.Value;

        bool IMdiGridKeyboardEnabled.KeyPageUpActive => keypageup.Value;

        bool IMdiGridKeyboardEnabled.KeyEnterActive => keyenter.Value;

        bool IMdiGridKeyboardEnabled.KeyEscapeActive => keyescape.Value;

        bool IMdiGridKeyboardEnabled.KeySpaceActive => keyspace.Value;

        bool IMdiGridKeyboardEnabled.KeyAddActive => keyadd.Value;

        bool IMdiGridKeyboardEnabled.KeySubtractActive => keysubtract.Value;

        bool IMdiGridKeyboardEnabled.KeyMultiplyActive => keymultiply.Value;

        bool IMdiGridKeyboardEnabled.KeyDivideActive => keydivide.Value;

        bool IMdiGridKeyboardEnabled.KeyHomeActive => keyhome.Value;

        bool IMdiGridKeyboardEnabled.KeyEndActive => keyend.Value;

        public cShortcuts()
            : base(FeatureLicense.Time)
        {
            // Every type fetched with GetArgument in Init is declared here, which gives each of
            // the four lookups a provider.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
        }

        protected override void Init(out cShortcuts data)
        {
            // The component itself is the output because this same instance is handed to the grid
            // as its keyboard configuration at the end of Init.
            data = this;
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            ConfigurationStructure structure = GetArgument<ConfigurationStructure>();
            LanguageConfig language = GetArgument<LanguageConfig>();
            // Creates the Gantt node under the shortcuts branch with a localized label, falling
            // back to "Gantt". The node is bound to the time_gantshortcuts endpoint, which each
            // CheckBoxTerminal also passes to its base.
            configurator.RegisterEndpointNode(structure.Node_Shortcuts, language.EntryString(LanguageIdentifiers.settings_shortcut_gantt, "Gantt"), ConfigEndpoint.time_gantshortcuts);
            // Each terminal pairs its own ConfigIDs key with the configurator's shared string
            // entry handler. Its Desc is the localized entry, with the English text given to
            // EntryString as the fallback.
            mousewheel = new CheckBoxTerminal(ConfigIDs.time_gantt_mousewheel, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_mousewheel, "Map MouseWheel as scroller")
            };
            keydown = new CheckBoxTerminal(ConfigIDs.time_gantt_keydown, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keydown, "Map ArrowDown as single scroll down")
            };
            keyup = new CheckBoxTerminal(ConfigIDs.time_gantt_keyup, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keyup, "Map ArrowUp as single scroll up")
            };
            keypagedown = new CheckBoxTerminal(ConfigIDs.time_gantt_keypagedown, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keypagedown, "Map PageDown as scroll one page down")
            };
            keypageup = new CheckBoxTerminal(ConfigIDs.time_gantt_keypageup, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keypageup, "Map PageUp as scroll one page up")
            };
            keyenter = new CheckBoxTerminal(ConfigIDs.time_gantt_keyenter, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keyenter, "Map Enter as expand user")
            };
            keyescape = new CheckBoxTerminal(ConfigIDs.time_gantt_keyescape, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keyescape, "Map Escape as collapse user")
            };
            keyspace = new CheckBoxTerminal(ConfigIDs.time_gantt_keyspace, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keyspace, "Map ctrl+Space as select focused")
            };
            keyadd = new CheckBoxTerminal(ConfigIDs.time_gantt_keyadd, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keyadd, "Map Add as expand user")
            };
            keysubtract = new CheckBoxTerminal(ConfigIDs.time_gantt_keysubtract, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keysubtract, "Map Subtract as collapse user")
            };
            keymultiply = new CheckBoxTerminal(ConfigIDs.time_gantt_keymultiply, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keymultiply, "Map Multiply as expand all users")
            };
            keydivide = new CheckBoxTerminal(ConfigIDs.time_gantt_keydivide, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keydivide, "Map Divide as collapse all users")
            };
            keyhome = new CheckBoxTerminal(ConfigIDs.time_gantt_keyhome, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keyhome, "Map Home as scroll to top")
            };
            keyend = new CheckBoxTerminal(ConfigIDs.time_gantt_keyend, configurator.StringConfigEntryHandler)
            {
                Desc = language.EntryString(LanguageIdentifiers.settings_shortcut_gantt_keyend, "Map End as scroll to bottom")
            };
            // All fourteen terminals are attached to the endpoint the node was registered with, in
            // the same order they were built above.
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, mousewheel);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keydown);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keyup);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keypagedown);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keypageup);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keyenter);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keyescape);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keyspace);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keyadd);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keysubtract);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keymultiply);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keydivide);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keyhome);
            configurator.RegisterTerminal(ConfigEndpoint.time_gantshortcuts, keyend);
            // Assigned last so that every field the interface properties read is already set. If
            // the grid queried a property before its terminal existed, reading Value through the
            // null field would throw.
            GetArgument<IGant<User>>().Grid.KeyboardConfig = this;
        }

        /// <summary>
        /// Checkbox terminal with the endpoint fixed to time_gantshortcuts, so each caller supplies
        /// only its config key and entry handler.
        /// </summary>
        private class CheckBoxTerminal : FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>
        {
            public CheckBoxTerminal(ConfigIDs configid, IConfigEntryHandler<string, ConfigIDs> handler)
                : base(ConfigEndpoint.time_gantshortcuts, configid, handler)
            {
            }

            /// <summary>
            /// Forces the value to true through the ref parameter, so on this error path the
            /// mapping ends up enabled rather than disabled.
            /// </summary>
            protected override void HandleLoadError(ref bool value)
            {
                value = true;
            }
        }
    }
}
