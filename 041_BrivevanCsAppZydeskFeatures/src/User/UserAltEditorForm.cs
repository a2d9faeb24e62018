/*
 * A modal dialog around a UserAltEditor whose labels come from a LanguageConfig. The OK button and
 * the close button both set DialogResult, so a ShowDialog caller learns whether to keep the edited
 * value, which it reads through Editor.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    public partial class UserAltEditorForm : MdiChildForm
    {
        public Brivevan.Cs.Mod.User.UserAltEditor Editor
        {
            get
            {
                return userAltEditor1;
            }
        }

        public UserAltEditorForm(LanguageConfig langconf) : base("UserAltEditor")
        {
            // The flag is raised only while InitializeComponent runs and is lowered before
            // localizing.
            InInitializeComponent = true;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            InInitializeComponent = false;

            // This must follow InitializeComponent, because it overwrites the designer's fixed
            // button texts and window title.
            Localize(langconf);

            CloseClicked += new EventHandler(UserAltEditorForm_CloseClicked);
        }
                
        private void UserAltEditorForm_CloseClicked(object sender, EventArgs e)
        {
            // Closing through the window's own close control counts as Cancel, so nothing is
            // saved.
            DialogResult = DialogResult.Cancel;
        }

        private void Localize(LanguageConfig langconf)
        {
            //Localization
            cancelbutton.Text = langconf.EntryString(LanguageIdentifiers.cancel);
            okbutton.Text = langconf.EntryString(LanguageIdentifiers.ok);

            Text = langconf.EntryString(LanguageIdentifiers.extend_user_title);
            // These texts go to the editor's own label properties rather than to controls of this
            // form.
            userAltEditor1.AltContact = langconf.EntryString(LanguageIdentifiers.extend_user_alternative_contact);
            userAltEditor1.UseSelected = langconf.EntryString(LanguageIdentifiers.extend_user_use_selected);
            userAltEditor1.NotSet = langconf.EntryString(LanguageIdentifiers.extend_user_not_set);
            userAltEditor1.Info = langconf.EntryString(LanguageIdentifiers.extend_user_info);
            userAltEditor1.Keywords = langconf.EntryString(LanguageIdentifiers.extend_user_keywords);
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
