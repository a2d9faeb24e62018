/*
 * Settings panel for an action that opens a URL. The constructor builds the designer layout, fills
 * the read-only allowed-parameters box and shows the call-type picker only when every call type is
 * allowed. It then replaces labels with localized texts, assigns string tags and resets the
 * inputs. Each input's Tag doubles as its dictionary key, so GetData and SetData exchange settings
 * through a string map keyed by those tags. ValidateContents normalizes the URL in place and
 * rejects text that System.Uri cannot parse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction.action;

namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    public partial class UrlDefaultBrowserControl : ActionUserControl
    {
        public UrlDefaultBrowserControl(string[] allowedParameters, CallTypeAllowed callTypeSelctionAllowed)
        {
            InitializeComponent();

            allowedParametersTextBox.Lines = allowedParameters;

            // With any other setting the call-type label and picker are hidden, but the picker's
            // selection is still set from the enum value just below.
            if (callTypeSelctionAllowed == CallTypeAllowed.AllAllowed)
            {
                activeCallTypeLabel.Visible = true;
                activeCallTypeCBox.Visible = true;
            }
            else
            {
                activeCallTypeLabel.Visible = false;
                activeCallTypeCBox.Visible = false;
            }

            // The selection is matched against the enum value's name as text.
            activeCallTypeCBox.SelectedItem = callTypeSelctionAllowed.ToString();

            // SetDefaults runs after the tags are assigned, so it overwrites any field texts set
            // before it.
            SetControlTags();
            SetDefaults();

        }

        protected override void SetControlTags()
        {
            urlLabel.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_url);
            groupBox1.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_url_default_browser_settings);
            label2.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_active_call_origins);
            activeCallTypeLabel.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_active_call_types);
            label1.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_allowed_parameters);
            onlyActivateOnMatchedCallerLookupCB.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_event_action_settings_only_matched_caller_lookup);
            askForConfirmation.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_ask_for_confirmation);
            confirmationMessage.Text = CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_confirmation_message);


            // These tag strings become the dictionary keys in GetData and SetData, so renaming one
            // changes which stored entry the control reads and writes. The two confirmation keys
            // come from runProcessControlTags, not from this control's own tag enum.
            urlTBox.Tag = urlDefaultBrowserControlTags.URL.ToString();
            activeCallOriginCBox.Tag = ActionUserControlTags.AllowedCallOrigin.ToString();
            activeCallTypeCBox.Tag = ActionUserControlTags.AllowedCallType.ToString();
            onlyActivateOnMatchedCallerLookupCB.Tag = ActionUserControlTags.OnlyMatchedCallerLookups.ToString();
            askForConfirmation.Tag = runProcessControlTags.requireConfirmation.ToString();
            confirmationMessage.Tag = runProcessControlTags.confirmMessage.ToString();

        }

        /// <summary>
        /// The confirmation label and text box are hidden here directly, because setting Checked to
        /// false does not raise CheckedChanged when the box is already unchecked.
        /// </summary>
        protected override void SetDefaults()
        {
            urlTBox.Text = "";
            onlyActivateOnMatchedCallerLookupCB.Checked = false;
            askForConfirmation.Checked = false;
            confirmationLabel.Visible = false;
            confirmationMessage.Visible = false;
            confirmationMessage.Text = "";
        }

        public override bool ValidateContents()
        {
            // The emptiness check comes first, so an empty box is reported with the "not
            // specified" message rather than the "not valid" one.
            if (string.IsNullOrEmpty(urlTBox.Text))
            {
                MessageBox.Show(this, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_url_not_specified), CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_config_error), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                urlTBox.Focus();
                return false;
            }

            try
            {
                urlTBox.Text = urlTBox.Text.Replace(" ", "");

                String uri =  ((urlTBox.Text.StartsWith("http")) || (urlTBox.Text.StartsWith("https")) || (urlTBox.Text.StartsWith("ftp")))
                    ? urlTBox.Text : "http://"+urlTBox.Text;

                // The box is updated before the Uri check, so even rejected input stays on screen
                // with spaces removed and the prefix added.
                urlTBox.Text = uri; // Aktualisierung der Anzeige der URL

                // The Uri is built only to test parsing, and any exception it throws is handled by
                // the catch below.
                new Uri(uri); // URI checken
            }
            catch (Exception)
            {
                MessageBox.Show(this, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_url_not_valid), CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_config_error), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                urlTBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both combo boxes must have a selected item, because SelectedItem.ToString() is called on
        /// each of them.
        /// </summary>
        public override Dictionary<string, string> GetData()
        { 
            Dictionary<string, string> parameterKeyValue = new Dictionary<string, string> { 
                { urlTBox.Tag.ToString(), urlTBox.Text },
                { activeCallTypeCBox.Tag.ToString(), activeCallTypeCBox.SelectedItem.ToString() },
                { activeCallOriginCBox.Tag.ToString(), activeCallOriginCBox.SelectedItem.ToString() },
                { onlyActivateOnMatchedCallerLookupCB.Tag.ToString(), onlyActivateOnMatchedCallerLookupCB.Checked.ToString() },
                { askForConfirmation.Tag.ToString(), askForConfirmation.Checked.ToString() },
                { confirmationMessage.Tag.ToString(), confirmationMessage.Text }
            };
            return parameterKeyValue;
        }


        public override void SetData(Dictionary<string, string> parameterKeyValue)
        {
            try
            {
                // Any "#TerminalID#" marker is removed from the stored URL before it is shown.
                urlTBox.Text = parameterKeyValue[urlTBox.Tag.ToString()].Replace("#TerminalID#", "");
                activeCallTypeCBox.SetSelectedValue(parameterKeyValue[activeCallTypeCBox.Tag.ToString()]);
                activeCallOriginCBox.SetSelectedValue(parameterKeyValue[activeCallOriginCBox.Tag.ToString()]);
                // Keys are read in order. A missing key or a value that bool.Parse rejects jumps
                // to the empty catch, leaving the remaining controls at their earlier values.
                onlyActivateOnMatchedCallerLookupCB.Checked = bool.Parse(parameterKeyValue[onlyActivateOnMatchedCallerLookupCB.Tag.ToString()]);
                // When this changes the checkbox state it raises CheckedChanged, so the
                // confirmation field's visibility follows the loaded value.
                askForConfirmation.Checked = bool.Parse(parameterKeyValue[askForConfirmation.Tag.ToString()]);
                confirmationMessage.Text = parameterKeyValue[confirmationMessage.Tag.ToString()];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wired up in InitializeComponent.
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
