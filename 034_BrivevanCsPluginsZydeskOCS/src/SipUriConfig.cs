/*
 * A user control for choosing where the SIP URI comes from: a server lookup, the user name, or a
 * value typed in by hand. The radio buttons hold the state. SipUriLocation maps them to the enum
 * and back, and Serialize and Deserialize turn the choice into the strings "ad", "username" or
 * "manual:" plus the text, and back again. Selecting the manual option enables the text box.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.Mod.Ocs.DataProvider;

namespace Brivevan.Cs.Plugins.Zydesk.OCS {
    public partial class SipUriConfig : UserControl {
        /// <summary>
        /// If no button is checked, the getter falls back to SipUriServerLookup.
        /// </summary>
        public SipUriLocation SipUriLocation {
            get {
                if ( adRadioButton.Checked ) {
                    return SipUriLocation.SipUriServerLookup;
                }
                else if ( usernameRadioButton.Checked ) {
                    return SipUriLocation.UserName;
                }
                else if ( manualRadioButton.Checked ) {
                    return SipUriLocation.ManualSipUri;
                }
                // we should never reach this
                return SipUriLocation.SipUriServerLookup;
            }
            // A value that is not in the switch leaves the buttons unchanged.
            set {
                switch ( value ) {
                case SipUriLocation.SipUriServerLookup:
                    adRadioButton.Checked = true;
                    break;
                case SipUriLocation.ManualSipUri:
                    manualRadioButton.Checked = true;
                    break;                
                case SipUriLocation.UserName:
                    usernameRadioButton.Checked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the designer's texts with language entries and adds a trailing colon to the
        /// manual label.
        /// </summary>
        public SipUriConfig(LanguageConfig langconf) {
            InitializeComponent();
            groupBox1.Text = langconf.EntryString(LanguageIdentifiers.LI_SipUri);
            adRadioButton.Text = langconf.EntryString(LanguageIdentifiers.LI_SipUriAD);
            usernameRadioButton.Text = langconf.EntryString(LanguageIdentifiers.LI_SipUriUsername);
            manualRadioButton.Text = langconf.EntryString(LanguageIdentifiers.LI_SipUriManual)+":";
        }

        public string ManualText {
            get {
                return textBox1.Text;
            }
            set {
                textBox1.Text = value;
            }
        }

        /// <summary>
        /// Manual with the text "a@b" gives "manual:a@b". Only the manual choice carries the text
        /// box contents.
        /// </summary>
        public string Serialize() {
            if ( manualRadioButton.Checked ) {
                return "manual:" + textBox1.Text;
            }
            else if (adRadioButton.Checked) {
                return "ad";
            }
            return "username";
        }

        /// <summary>
        /// Null, empty and unrecognized strings select the lookup option. Any string containing
        /// "manual:" selects manual and restores everything after the first colon, so
        /// "manual:sip:a@b" gives "sip:a@b". For the other choices the text box keeps its previous
        /// text.
        /// </summary>
        public void Deserialize(string serialized) {
            if (String.IsNullOrEmpty(serialized)) {
                adRadioButton.Checked = true;
            }
            else if ( serialized.Contains( "manual:" ) ) {
                manualRadioButton.Checked = true;
                textBox1.Text = serialized.Substring( serialized.IndexOf( ':' ) + 1 );
            }
            else if ( serialized.Equals( "username" ) ) {
                usernameRadioButton.Checked = true;
            }
            else {
                adRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Fires both when manual becomes checked and when it becomes unchecked, so the text box is
        /// editable only while manual is selected.
        /// </summary>
        private void manualRadioButton_CheckedChanged(object sender, EventArgs e) {
            textBox1.Enabled = manualRadioButton.Checked;
        }
    }
}
