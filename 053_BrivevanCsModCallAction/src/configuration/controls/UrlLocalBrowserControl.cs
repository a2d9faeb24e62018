/*
 * Configuration panel for an action that opens a URL in a local browser, turning its controls into
 * a string dictionary and back. Each control's Tag holds the dictionary key, so SetControlTags
 * must run before GetData or SetData. The constructor runs SetControlTags, then SetDefaults, then
 * UpdateControls. ValidateContents is expected before GetData, since it strips blanks from the URL
 * text that GetData then saves. UpdateControls and the two check-box handlers keep the dependent
 * controls in step with the boxes they hang on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.modifiers;

namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    public partial class UrlLocalBrowserControl : ActionUserControl
    { 
        /// <summary>
        /// The allowed parameters are only shown read-only in the side text box; the call-type
        /// value decides whether the user may pick a call type at all.
        /// </summary>
        public UrlLocalBrowserControl(string[] allowedParameters, CallTypeAllowed callTypeSelctionAllowed)
        {
            InitializeComponent();

            this.allowedParametersTextBox.Lines = allowedParameters;

			// The call-type selector is shown only when the action allows every call type; for a
			// single fixed type the label and box are hidden.
			if (callTypeSelctionAllowed == CallTypeAllowed.AllCallTypes)
			{
				this.activeCallTypeLabel.Visible = true;
				this.activeCallTypeCBox.Visible = true;
			}
			else
			{
				this.activeCallTypeLabel.Visible = false;
				this.activeCallTypeCBox.Visible = false;
			}

			this.activeCallTypeCBox.SelectedItem = callTypeSelctionAllowed.ToString();

            // Order matters: tags and translated texts first, then defaults, then UpdateControls
            // so the hide box matches the unchecked reuse box.
            SetControlTags();
			SetDefaults();
			UpdateControls();
		}

        #region override

        /// <summary>
        /// Sets the tags of the controls, so that GetData can be used
        /// </summary>
        protected override void SetControlTags()
        {
            // Label and check-box captions come from the language table, replacing the designer
            // texts.
            this.urlLabel.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_url);
            this.reuseCallBrowserChkBox.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_url_local_browser_reuse_browser);
            this.groupBox1.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_url_local_browser_settings);
            this.label2.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_active_call_origins);
            this.activeCallTypeLabel.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_active_call_types);
            this.label1.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_allowed_parameters);
            this.onlyActivateOnMatchedCallerLookupCB.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_only_matched_caller_lookup);
            this.askForConfirmation.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_ask_for_confirmation);
            this.confirmationMessage.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_confirmation_message);

            // These Tag strings become the keys that GetData writes and SetData reads, so changing
            // one breaks loading of saved settings.
            this.urlTBox.Tag = urlLocalBrowserControlTags.URL.ToString();
            this.reuseCallBrowserChkBox.Tag = urlLocalBrowserControlTags.ReuseBrowser.ToString();
            this.hideBrowserChkBox.Tag = urlLocalBrowserControlTags.HideBrowser.ToString();
            this.activeCallOriginCBox.Tag = ActionUserControlTags.AllowedCallOrigin.ToString();
            this.activeCallTypeCBox.Tag = ActionUserControlTags.AllowedCallType.ToString();
            this.onlyActivateOnMatchedCallerLookupCB.Tag = ActionUserControlTags.OnlyMatchedCallerLookups.ToString();
            this.askForConfirmation.Tag = runProcessControlTags.requireConfirmation.ToString();
            this.confirmationMessage.Tag = runProcessControlTags.confirmMessage.ToString();
        }

        /// <summary>
        /// Sets default values in the control properties
        /// </summary>
        protected override void SetDefaults()
        {
            this.urlTBox.Text = "";
            this.reuseCallBrowserChkBox.Checked = false;
            this.hideBrowserChkBox.Checked = false;
            this.onlyActivateOnMatchedCallerLookupCB.Checked = false;
            this.askForConfirmation.Checked = false;
            // The confirmation label and text box start hidden and are shown again only by the
            // askForConfirmation handler.
            this.confirmationLabel.Visible = false;
            this.confirmationMessage.Visible = false;
            this.confirmationMessage.Text = "";
        }

        /// <summary>
        /// Validate contents of controls
        /// </summary>
        /// <returns>If contents are OK</returns>
        public override bool ValidateContents()
        {
            // An empty URL fails at once with a message, and focus returns to the URL box.
            if (string.IsNullOrEmpty(urlTBox.Text))
            {
                MessageBox.Show(CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_url_not_specified),
                 CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_config_error),
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Exclamation);

                urlTBox.Focus();
                return false;
            }

            try
            {
                // Blanks are removed in the text box itself, so the space-stripped text is what
                // GetData later saves.
                urlTBox.Text = urlTBox.Text.Replace(" ", ""); //Replace blanks in URL
                Uri uri = new Uri(urlTBox.Text.StartsWith("http") || urlTBox.Text.StartsWith("https") || urlTBox.Text.StartsWith("ftp")
                    ? urlTBox.Text : "http://" + urlTBox.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(this, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_url_not_valid),
                    CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_config_error),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                urlTBox.Focus();
                return false;
            }

            // Only after the URL parses is ValidateBrowser asked about it; a false result shows
            // the HTML5 message and fails validation.
            if (!this.ValidateBrowser(urlTBox.Text))
            {
                MessageBox.Show(this, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_local_browser_no_support_html5),
                   CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_config_error),
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation);

                urlTBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Assign data to a variable, so that the modified data can be saved to the config file
        /// </summary>
        /// <returns>Key value paits of alle controls that need to be saved</returns>
        public override Dictionary<string, string> GetData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            // Each key is the control's Tag string set in SetControlTags; Add throws if two tags
            // give the same key.
            data.Add(urlTBox.Tag.ToString(), urlTBox.Text);

            data.Add(reuseCallBrowserChkBox.Tag.ToString(), reuseCallBrowserChkBox.Checked.ToString());

            // When the reuse box is unchecked, the hide setting is stored as False whatever the
            // hide box shows. This matches UpdateControls, which disables the hide box in that
            // case.
            if (reuseCallBrowserChkBox.Checked)
            {
                data.Add(hideBrowserChkBox.Tag.ToString(), hideBrowserChkBox.Checked.ToString());
            }
            else
            {
                data.Add(hideBrowserChkBox.Tag.ToString(), false.ToString());
            }

            // The combo boxes are saved through their SelectedItem; SetData reads these entries
            // back by name with Enum.Parse.
            data.Add(activeCallTypeCBox.Tag.ToString(), activeCallTypeCBox.SelectedItem.ToString());
            data.Add(activeCallOriginCBox.Tag.ToString(), activeCallOriginCBox.SelectedItem.ToString());
            data.Add(onlyActivateOnMatchedCallerLookupCB.Tag.ToString(), onlyActivateOnMatchedCallerLookupCB.Checked.ToString());
            data.Add(askForConfirmation.Tag.ToString(), askForConfirmation.Checked.ToString());
            data.Add(confirmationMessage.Tag.ToString(), confirmationMessage.Text);

            return data;
        }

        /// <summary>
        /// Assign data to controls on the control's UI
        /// </summary>
        /// <param name="parameterKeyValue">Parameters that should be assigned to the controls</param>
        public override void SetData(Dictionary<string, string> parameterKeyValue)
        {
            //Try to get our parameters and fill the UI controls
            try
            {
                // Any "#TerminalID#" in the stored URL is removed before display.
                this.urlTBox.Text = parameterKeyValue[urlTBox.Tag.ToString()].Replace("#TerminalID#", ""); //Replace any #TerminalID#
                // Values are read in this order. A missing key, a text bool.Parse rejects, or a
                // name Enum.Parse does not know throws at that step. The catch then leaves that
                // control and all later ones at their current values, while earlier ones keep what
                // was loaded.
                this.hideBrowserChkBox.Checked = bool.Parse(parameterKeyValue[hideBrowserChkBox.Tag.ToString()]);
                this.reuseCallBrowserChkBox.Checked = bool.Parse(parameterKeyValue[reuseCallBrowserChkBox.Tag.ToString()]);
                // SetSelectedValue turns the stored enum name back into the enum value that the
                // combo box uses as its ValueMember.
                this.activeCallTypeCBox.SetSelectedValue(parameterKeyValue[activeCallTypeCBox.Tag.ToString()]);
                this.activeCallOriginCBox.SetSelectedValue(parameterKeyValue[activeCallOriginCBox.Tag.ToString()]);
                this.onlyActivateOnMatchedCallerLookupCB.Checked = bool.Parse(parameterKeyValue[onlyActivateOnMatchedCallerLookupCB.Tag.ToString()]);
                // Setting Checked here fires askForConfirmation_CheckedChanged when the value
                // changes, which shows or hides the message box.
                this.askForConfirmation.Checked = bool.Parse(parameterKeyValue[askForConfirmation.Tag.ToString()]);
                confirmationMessage.Text = parameterKeyValue[confirmationMessage.Tag.ToString()];
            }
            catch (Exception)
            {
                //Safety net, since any call to this function failtering will cause the application to crash
            }

            // Runs even after a failed load, so the hide box's enabled state always follows the
            // reuse box.
            UpdateControls();
        }
        #endregion

        /// <summary>
        /// The hide box is usable only while the reuse box is checked, matching GetData, which
        /// saves hide as False otherwise.
        /// </summary>
        private void UpdateControls()
        {
            this.hideBrowserChkBox.Enabled = this.reuseCallBrowserChkBox.Checked;
        }

        /// <summary>
        /// Wired in the designer to the reuse box's CheckedChanged event, so setting that box from
        /// code also updates the hide box.
        /// </summary>
        private void ReuseBrowserChkBox_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Shows the confirmation label and text only while confirmation is asked for; the text is
        /// kept, and still saved, while hidden.
        /// </summary>
        private void askForConfirmation_CheckedChanged(object sender, EventArgs e)
        {
            if (askForConfirmation.Checked)
            {
                confirmationLabel.Visible = true;
                confirmationMessage.Visible = true;
            }
            else
            {
                confirmationLabel.Visible = false;
                confirmationMessage.Visible = false;
            }
        }
    }
}
