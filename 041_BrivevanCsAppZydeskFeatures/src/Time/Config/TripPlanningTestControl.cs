/*
 * Lets an administrator try the configured regular expression and replacement on sample text. Init
 * must run before any click, because the click handler reads the two terminals it stores; Init
 * also sets the localized captions. A click compiles the pattern case-insensitively and shows the
 * replaced text, the input unchanged, or the regex error message.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Text.RegularExpressions;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Config {
  public partial class TripPlanningTestControl : UserControl {
    private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> regexMatch;
    private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> replace;

    public TripPlanningTestControl() {
      InitializeComponent();
    }

    public void Init(FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> regexp, FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> replace, LanguageConfig langconf) {
      this.regexMatch = regexp;
      this.replace = replace;

      testButton.Text = langconf.EntryString(LanguageIdentifiers.user_settings_tripplanning_test_expression);
      dataLabel.Text = langconf.EntryString(LanguageIdentifiers.user_settings_tripplanning_data);
      resultTextLabel.Text = langconf.EntryString(LanguageIdentifiers.user_settings_tripplanning_result);
    }

    private void testButton_Click(object sender, EventArgs e) {
      // Runs when either field has text. An empty pattern with a replacement matches at every
      // position: data "ab" with replacement "-" gives "-a-b-".
      if (!string.IsNullOrEmpty(regexMatch.Value) || !string.IsNullOrEmpty(replace.Value)) {
        Regex regexp;
        try {
          regexp = new Regex(regexMatch.Value, RegexOptions.IgnoreCase);
        } catch (ArgumentException ex) {
          resultLabel.Text = ex.Message;
          return;
        }

        // Example: the pattern "^(\w+) .*" with replacement "$1" turns "Oslo Airport" into "Oslo".
        // Input that does not match is shown unchanged.
        if (regexp.IsMatch(dataTextBox.Text)) {
          resultLabel.Text = regexp.Replace(dataTextBox.Text, replace.Value);
        } else {
          resultLabel.Text = dataTextBox.Text;
        }
      } else {
        resultLabel.Text = dataTextBox.Text;
      }
    }

  }
}
