/*
 * Adds a components page to the configuration tree, whose terminal stores one key shortcut per MDI
 * child form. Checking that shortcut's tool strip item toggles the form. RegisterComponent adds
 * the form to the terminal, builds a ToolStripItemProvider carrying the stored shortcut, maps the
 * provider to the form and subscribes to CheckedChanged. The provider and FormId fields keep only
 * the most recent registration, and UpdateShortcut works from them.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Config
{
    public class ComponentShortcuts
    {
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;

        private LanguageConfig langconf;

        private ComponentShortcutTerminal terminal;

        /// <summary>
        /// Maps each provider to its form so one CheckedChanged handler can serve every registered
        /// form.
        /// </summary>
        private Dictionary<ToolStripItemProvider, MdiChildForm> forms;

        private ToolStripItemProvider provider;

        private string FormId;

        public ComponentShortcuts(
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, 
            LanguageConfig langconf, 
            TreeNode parent)
        {
            this.configuration = configuration;
            this.langconf = langconf;

            // Adds the components node under parent, labelled with the localized menu text.
            TreeNode n = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.menu_components), ConfigEndpoint.components);

            // Component shortcuts are stored under main_component_shortcuts through the shared
            // string entry handler.
            terminal = new ComponentShortcutTerminal(ConfigEndpoint.components, ConfigIDs.main_component_shortcuts, configuration.StringConfigEntryHandler, configuration);
            forms = new Dictionary<ToolStripItemProvider,MdiChildForm>();

            configuration.RegisterTerminal(ConfigEndpoint.components, terminal);
        }

        private void SetShortcut(ToolStripItemProvider provider, MdiChildForm form)
        {
            // A provider without a shortcut leaves the form's ShortcutString as it was.
            if (provider.KeyShortcut != null)
            {
                form.ShortcutString = provider.KeyShortcut.ToString();
            }
        }

        public void RegisterComponent(MdiChildForm form)
        {
            // Overwritten on each call, so UpdateShortcut always refers to the last registered
            // form.
            FormId = form.Id;

            terminal.AddComponent(form.Text, form.Id);

            // The item id is the prefix plus the form id, so a form with Id "notes" gets
            // "dynamicformshortcutnotes".
            provider = new ToolStripItemProvider("dynamicformshortcut" + form.Id, langconf.EntryString(LanguageIdentifiers.shortcutgroup_windows), "", null, terminal.GetShortcut(form.Id));

            // Each call builds a fresh provider, so this key is always new.
            forms.Add(provider, form);

            SetShortcut(provider, form);

            provider.CheckedChanged += new EventHandler(provider_CheckedChanged);
        }

        public void UpdateShortcut()
        {
            // Refreshes the tooltip of the last registered provider only.
            provider.UpdateTooltipShortcut(terminal.GetShortcut(FormId));
        }

        private void provider_CheckedChanged(object sender, EventArgs e)
        {
            // The provider is taken from sender rather than the field, so the handler finds the
            // right form for any registered provider.
            ToolStripItemProvider provider = (ToolStripItemProvider)sender;
            if (provider.Checked)
            {
                MdiChildForm form = forms[provider];
                // When the event is raised off the form's UI thread, the toggle is queued onto
                // that thread with BeginInvoke.
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(new MethodInvoker(form.ActivateToggle));
                }
                else
                {
                    form.ActivateToggle();
                }

                // Resetting Checked makes the item act as a one-shot trigger. If this raises
                // CheckedChanged again, the Checked test above makes that call do nothing.
                provider.Checked = false;
            }
        }
    }
}
