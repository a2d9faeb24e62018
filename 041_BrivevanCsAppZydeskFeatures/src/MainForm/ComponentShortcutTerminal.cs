/*
 * Stores each component's keyboard shortcut in one string setting and turns that setting into a
 * dictionary of ComponentData keyed by component id. Components are first added with AddComponent,
 * which supplies the id-to-name map that decides which entries FillDictionary builds. Loading goes
 * through FromString, which parses the stored text into config with Deserialize, then rebuilds the
 * dictionary and registers each entry with ShortcutRegistry. Saving goes through ToString, which
 * copies the dictionary back into config and flattens it with Serialize. The config, controls and
 * isGlobalShortcut dictionaries are state shared by all these methods.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    public class ComponentShortcutTerminal : FormTerminals<ConfigEndpoint>.StringControl<Dictionary<string, ComponentShortcutTerminal.ComponentData>, ConfigIDs, ComponentShortcutControl>
    {
        /// <summary>
        /// Holds one component's name, id, shortcut and flags, and only Shortcut can change after
        /// construction. The explicit interface members give ShortcutRegistry the same values, with
        /// the name shown as Text.
        /// </summary>
        public class ComponentData : ShortcutRegistry.IShortcutTerminal
        {
            private string name;
            private string id;
            private bool isGlobalShortcut;

            private KeyActionCollection shortcut;
            private bool isPreLayoutShortcut;

            public string Name
            {
                get { return name; }
            }

            public string Id
            {
                get { return id; }
            }

            public bool IsGlobalShortcut
            {
                get { return isGlobalShortcut; }
            }

            public KeyActionCollection Shortcut
            {
                get { return shortcut; }
                set { shortcut = value; }
            }

            public bool IsPreLayoutShortcht
            { 
                get { return isPreLayoutShortcut; }
            }

            public ComponentData
                (
                string name, 
                string id, 
                KeyActionCollection shortcut,
                bool isGlobalShortcut,
                bool isPreLayoutShortcut = false
                )
            {
                this.name = name;
                this.id = id;
                this.shortcut = shortcut;
                this.isGlobalShortcut = isGlobalShortcut;
                this.isPreLayoutShortcut = isPreLayoutShortcut;
            }

            //
            // provide bevaviour to be editable in Shortcut dialog
            //
            string ShortcutRegistry.IShortcutTerminal.Id { get { return id; } }
            /// <summary>
            /// A missing shortcut is reported as null rather than as an empty string.
            /// </summary>
            string ShortcutRegistry.IShortcutTerminal.Shortcut { get { return shortcut == null ? null : shortcut.ToString(); } }
            bool ShortcutRegistry.IShortcutTerminal.IsGlobalShortcut { get { return isGlobalShortcut; } }
            string ShortcutRegistry.IShortcutTerminal.Text { get { return name; } }
            bool ShortcutRegistry.IShortcutTerminal.IsPreLayoutShortcut { get { return isPreLayoutShortcut; } }
        }

        /// <summary>
        /// Maps each component id to its stored shortcut text, as read by Deserialize or written by
        /// ToString.
        /// </summary>
        private Dictionary<string, string> config;
        /// <summary>
        /// Maps each component id to its display name. Only ids in here get entries from
        /// FillDictionary or a result from GetShortcut.
        /// </summary>
        private Dictionary<string, string> controls;
        /// <summary>
        /// Global flag for each id, filled only in ToString and read by GetShortcut.
        /// </summary>
        private Dictionary<string, bool> isGlobalShortcut;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;

        public ComponentShortcutTerminal(ConfigEndpoint endpoint, ConfigIDs configId, IConfigEntryHandler<string, ConfigIDs> entryHandler, ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration) : base(endpoint, configId, entryHandler)
        {
            controls = new Dictionary<string, string>();
            config = new Dictionary<string, string>();
            isGlobalShortcut = new Dictionary<string, bool>();
            this.configuration = configuration;
        }

        public void AddComponent(string name, string id)
        {
            // The map is keyed by id, so adding the same id twice makes Dictionary.Add throw.
            controls.Add(id, name);
        }

        protected override void ControlInit(ComponentShortcutControl control)
        {
            base.ControlInit(control);
            // Each control gets the shared configuration controller once the base setup has run.
            control.Configuration = configuration;
        }

        /// <summary>
        /// Joins entries as key=value with "::" between them, so config {a: X, b: Y} gives
        /// "a=X::b=Y" in the dictionary's enumeration order. An empty config gives an empty string.
        /// </summary>
        public string Serialize()
        {
            StringBuilder builder = new StringBuilder();
            bool first = true;
            foreach(string key in config.Keys)
            {
                // The separator goes before every entry except the first, so the result has no
                // trailing "::".
                if (first)
                {
                    first = false;
                }
                else
                {
                    builder.Append("::");
                }
                builder.Append(key);
                builder.Append("=");
                builder.Append(config[key]);

            }

            return builder.ToString();
        }

        protected override void HandleLoadError(ref Dictionary<string, ComponentData> value)
        {
            base.HandleLoadError(ref value);

            // The base handler may leave value null, and a fresh dictionary keeps FillDictionary
            // from working on null.
            if (value == null)
            {
                value = new Dictionary<string, ComponentData>();
            }

            // Rebuilds the entries from the added components and whatever config is held at this
            // point.
            FillDictionary(ref value);
        }

        /// <summary>
        /// Returns null unless the id was added with AddComponent and also has stored text. The
        /// global flag falls back to false when ToString has not recorded one for this id.
        /// </summary>
        public KeyActionCollection GetShortcut(string id)
        {
            if (controls.ContainsKey(id) && config.ContainsKey(id))
            {
                bool isGlobalShortcut = false;
                if (this.isGlobalShortcut.ContainsKey(id))
                {
                    isGlobalShortcut = this.isGlobalShortcut[id];
                }

                return KeyActionCollection.ParseFromString(id, controls[id], config[id], isGlobalShortcut);
            }
            return null;
        }

        /// <summary>
        /// Reverses Serialize: "a=X::b=Y" splits into "a=X" and "b=Y", and each piece is split at
        /// '=' into key and value. Null or empty data returns before Clear, so the earlier config
        /// stays in place.
        /// </summary>
        public void Deserialize(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                var keys = data.Split(new string[] { "::" }, StringSplitOptions.None);

                config.Clear();

                foreach (var key in keys)
                {
                    var hotKeys = key.Split('=');
                    config.Add(hotKeys[0], hotKeys[1]);
                }
            }
        }

        protected void FillDictionary(ref Dictionary<string, ComponentData> value)
        {
            // Entries from an earlier fill are dropped, so the result holds exactly the ids in
            // controls.
            value.Clear();

            foreach (string id in controls.Keys)
            {
                string currentConfig;
                if (config.ContainsKey(id))
                {
                    currentConfig = config[id];
                }
                else
                {
                    // A component with no stored text is parsed from an empty string instead of
                    // being skipped, so every added component gets an entry.
                    currentConfig = "";
                }

                ComponentData data = new ComponentData(
                        controls[id],
                        id,
                        KeyActionCollection.ParseFromString
                            (
                                id, 
                                controls[id], 
                                currentConfig, 
                                IsGlobalShortcut
                            ),
                        IsGlobalShortcut
                    );

                //
                // Avaible in Shortcut configuration dialog.
                //
                ShortcutRegistry.RegisterShortcutTerminal(data);

                value.Add(id, data);
            }
        }

        protected override Dictionary<string, ComponentData> FromString(string s)
        {
            // Deserialize replaces config first, so the dictionary built next reflects this
            // string.
            Deserialize(s);

            Dictionary<string, ComponentData> d = new Dictionary<string, ComponentData>();

            FillDictionary(ref d);

            return d;
        }

        /// <summary>
        /// Copies each entry's shortcut and global flag into config, updating ids already there and
        /// adding new ones. Ids not in t keep their old text, and all of config is serialized. A
        /// null t serializes config unchanged.
        /// </summary>
        protected override string ToString(Dictionary<string, ComponentData> t)
        {
            if (t != null)
            {
                foreach (string id in t.Keys)
                {
                    if (config.ContainsKey(id))
                    {
                        config[id] = KeyActionCollection.ToStringRepresentation(t[id].Shortcut);
                        isGlobalShortcut[id] = t[id].IsGlobalShortcut;
                    }
                    else
                    {
                        config.Add(id, KeyActionCollection.ToStringRepresentation(t[id].Shortcut));
                        isGlobalShortcut.Add(id, t[id].IsGlobalShortcut);
                    }
                }
            }

            return Serialize();
        }
    }
}
