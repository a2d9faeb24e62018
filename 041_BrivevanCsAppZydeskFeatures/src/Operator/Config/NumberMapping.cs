/*
 * Links a number-mapping editor control to a string configuration entry. A text terminal holds the
 * stored text. When that text changes, it is deserialized into the editor. Before configuration is
 * applied, the editor's serialized form is written back into the terminal, so the editor is what
 * users edit and the terminal is what gets stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Config {
    public class NumberMapping {
        FormTerminals<ConfigEndpoint>.EmptyControl<App.Zydesk.Features.Operator.NumberMapping> mappingcontrol;
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> textbox;
        /// <summary>
        /// Splits on '\r' and '\n' separately rather than on the pair, so "a\r\nb" gives three
        /// entries: "a", "", "b".
        /// </summary>
        public string[] Lines {
            get {
                return this.textbox.Value.Split("\r\n".ToCharArray());
            }
        }
        /// <summary>
        /// Handlers are attached directly to the text terminal's ValueChanged, so they fire on the
        /// same changes that drive textbox_ValueChanged.
        /// </summary>
        public event EventHandler NumbermappingChanged {
            add {
                this.textbox.ValueChanged += value;
            }
            remove {
                this.textbox.ValueChanged -= value;
            }
        }

        public NumberMapping(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf, GroupProvider groupprovider) {
            TreeNode Node = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.operator_settings_numbermapping), ConfigEndpoint.operator_numbermapping);

            this.textbox = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.operator_numbermapping, ConfigIDs.operator_user_mapping, configuration.StringConfigEntryHandler);
            this.textbox.ValueChanged += textbox_ValueChanged;

            // Each group from the provider is converted before the list is handed to the editor
            // control as an array.
            List<UsrGroup> list = new List<UsrGroup>();
            foreach (var group in groupprovider.MsUsrGroups()) {
                list.Add(UsrGroup.FromGroup(group));
            }
            var c = new App.Zydesk.Features.Operator.NumberMapping(list.ToArray(), langconf);
            this.mappingcontrol = new FormTerminals<ConfigEndpoint>.EmptyControl<App.Zydesk.Features.Operator.NumberMapping>(ConfigEndpoint.operator_numbermapping, c);

            configuration.RegisterTerminal(this.textbox);
            configuration.RegisterTerminal(ConfigEndpoint.operator_numbermapping, this.mappingcontrol);
            configuration.BeforeApply += configuration_BeforeApply;
        }

        /// <summary>
        /// Makes the applied value the editor's current serialization rather than whatever text the
        /// terminal last held.
        /// </summary>
        void configuration_BeforeApply(object sender, EventArgs e) {
            this.textbox.Value = this.mappingcontrol.TypedControl.Serialize();
        }

        void textbox_ValueChanged(object sender, EventArgs e) {
            // A null or empty value leaves the editor's current contents as they are instead of
            // deserializing nothing.
            if (!string.IsNullOrEmpty(this.textbox.Value))
                this.mappingcontrol.TypedControl.Deserialize(this.textbox.Value);
        }

    }
}
