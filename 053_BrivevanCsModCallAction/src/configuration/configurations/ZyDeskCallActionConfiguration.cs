/*
 * Keeps the call-action configuration as named profiles in a SQL-backed store, with the profile
 * chosen through a combo box handed in by ChangeCbox. BuildInitialProfileList fills that box.
 * InitializeConfiguration loads the selected profile into the inherited tree, or defaults that are
 * saved back when the profile has no stored nodes. ShowDialog lets the user edit the tree in
 * place, saving on OK and reloading on Cancel. After every load, ApplyOwners enables or disables
 * each node's editor by comparing the endpoint owner's level with the user's level.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.CallAction.configuration.configurations
{
    /// <summary>
    /// The configuration as ZyDesk keeps it: named profiles in the main database, one selected in
    /// the settings' combo box, edited in a dialog. Nodes whose endpoint is owned by a higher
    /// level than the user's cannot be changed.
    /// </summary>
    public class ZyDeskCallActionConfiguration : CallActionConfiguration
    {
        /// <summary>
        /// Profile name used when no combo box is set or it shows no text, and the single entry
        /// added when the store yields no names.
        /// </summary>
        private const string DefaultProfile = "Default";

        private readonly MSSQLSaveLoadConfiguration storage;
        private readonly AuthLevel authLevel;
        private readonly string agent;
        private readonly IEndpointHandler<JaldeRaTreeNodeType> endpointHandler;
        private ComboBox profiles;

        public ZyDeskCallActionConfiguration(MSSQLSaveLoadConfiguration.SQLData sqlData, AuthLevel authLevel, string activeProfile, string agent,
            IEndpointHandler<JaldeRaTreeNodeType> endpointHandler, Dictionary<LanguageTokens, string> tokenmap)
            : base(tokenmap)
        {
            storage = new MSSQLSaveLoadConfiguration(sqlData);
            this.authLevel = authLevel;
            this.agent = agent;
            this.endpointHandler = endpointHandler;
        }

        /// <summary>
        /// The combo box that shows the profiles and holds the selected one.
        /// </summary>
        public void ChangeCbox(ComboBox comboBox)
        {
            profiles = comboBox;
        }

        /// <summary>
        /// Empty or missing combo text falls back to the default profile, so loading and saving
        /// always have a name; for example, a blank combo stores under "Default".
        /// </summary>
        private string SelectedProfile => string.IsNullOrEmpty(profiles?.Text) ? DefaultProfile : profiles.Text;

        public void BuildInitialProfileList()
        {
            if (profiles == null)
                return;
            profiles.Items.Clear();
            try
            {
                profiles.Items.AddRange(storage.LoadProfileNames());
            }
            catch (Exception e)
            {
                Logger.WriteToLog("Cannot load profiles: " + e.Message, Logger.LogLevel.Warning);
            }
            // Whether loading failed or returned nothing, the list ends with at least the default
            // entry, so the combo never offers an empty choice.
            if (profiles.Items.Count == 0)
                profiles.Items.Add(DefaultProfile);
        }

        /// <summary>
        /// Loads the selected profile; a profile without stored nodes starts from the defaults and
        /// is stored so.
        /// </summary>
        public void InitializeConfiguration()
        {
            // Picks the first listed profile when nothing is typed or selected, so the load below
            // uses a real list entry instead of the fallback name.
            if (profiles != null && string.IsNullOrEmpty(profiles.Text) && profiles.Items.Count > 0)
                profiles.SelectedIndex = 0;
            try
            {
                // A false result means no nodes are stored under this profile; the defaults are
                // then written back so the next load finds them.
                if (!storage.Load(SelectedProfile, tree.Nodes))
                {
                    Logger.WriteToLog(GetLanguageEntry(LanguageTokens.L_DEFAULT_PROFILE_NOT_EXISTS_NEW_GENERATED), Logger.LogLevel.Info);
                    LoadDefaults();
                    storage.Save(SelectedProfile, agent, tree.Nodes);
                }
            }
            catch (Exception e)
            {
                // A failed load falls back to defaults in memory only; nothing is saved, so the
                // stored profile stays as it was.
                Logger.WriteToLog(GetLanguageEntry(LanguageTokens.L_CONFIG_LOAD_ERROR) + " " + e.Message, Logger.LogLevel.Warning);
                LoadDefaults();
            }
            // Runs on both paths, so the editors match the user's rights after any load, including
            // the reload on Cancel.
            ApplyOwners();
        }

        private void ApplyOwners()
        {
            foreach (JaldeRaTreeNode node in AllNodes())
                if (node.Control != null)
                    node.Control.Enabled = endpointHandler == null || endpointHandler.GetOwner(node.Type) <= authLevel;
        }

        /// <summary>
        /// The editor: the tree, the settings of the selected node, the profile to use. OK stores
        /// a valid configuration and restarts the listeners; Cancel reloads the stored one.
        /// </summary>
        public DialogResult ShowDialog()
        {
            using (Form form = new Form { Text = GetLanguageEntry(LanguageTokens.L_CALL_ACTION), Size = new Size(800, 520) })
            {
                Panel settings = new Panel { Dock = DockStyle.Fill };
                tree.Dock = DockStyle.Left;
                tree.Width = 250;
                // Shows the selected node's own control in the right-hand panel, replacing
                // whatever was there; a node without a control leaves the panel empty.
                tree.AfterSelect += (s, e) =>
                {
                    settings.Controls.Clear();
                    if (e.Node is JaldeRaTreeNode node && node.Control != null)
                    {
                        node.Control.Dock = DockStyle.Fill;
                        settings.Controls.Add(node.Control);
                    }
                };
                Button ok = new Button { Text = GetLanguageEntry(LanguageTokens.L_OK), DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = GetLanguageEntry(LanguageTokens.L_CANCEL), DialogResult = DialogResult.Cancel };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                form.Controls.AddRange(new Control[] { settings, tree, buttons });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.FormClosing += (s, e) =>
                {
                    // Cancelling the close keeps the dialog open when OK is pressed on an invalid
                    // configuration, so only valid configurations reach the save below.
                    if (form.DialogResult == DialogResult.OK && !ValidateConfiguration())
                    {
                        MessageBox.Show(form, GetLanguageEntry(LanguageTokens.L_CONFIG_NOT_VALID_ERROR), GetLanguageEntry(LanguageTokens.L_CONFIG_ERROR));
                        e.Cancel = true;
                    }
                };

                DialogResult result = form.ShowDialog();
                // The tree belongs to this object and is reused; taking it out before the form is
                // disposed keeps it from being disposed along with the form's controls.
                form.Controls.Remove(tree);
                if (result == DialogResult.OK)
                {
                    try
                    {
                        // Edits were made directly on the tree's nodes, so saving them stores
                        // exactly what the user saw.
                        storage.Save(SelectedProfile, agent, tree.Nodes);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(GetLanguageEntry(LanguageTokens.L_CONFIG_SAVE_ERROR) + " " + e.Message, GetLanguageEntry(LanguageTokens.L_CONFIG_ERROR));
                    }
                    // Runs even when the save above failed.
                    OnRestartListners(EventArgs.Empty);
                }
                else
                {
                    // Cancel discards the in-place edits by reloading the stored profile.
                    InitializeConfiguration();
                }
                return result;
            }
        }
    }
}
