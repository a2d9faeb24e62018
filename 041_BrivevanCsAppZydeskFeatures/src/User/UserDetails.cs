using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// The child window that shows the details of the selected colleague.
    /// </summary>
    public class UserDetails : MdiChildForm
    {
        private readonly UserDetailsDisplay display;

        public UserDetails(UserDetailsDisplay display, LanguageConfig lang)
            : base("UserDetails")
        {
            this.display = display;
            panel1.Controls.Add(display);
            display.Dock = System.Windows.Forms.DockStyle.Fill;
            Text = lang.EntryString(LanguageIdentifiers.user_details).Replace("&", "");
            Name = Text;
        }

        /// <summary>
        /// Null clears the window.
        /// </summary>
        public void ShowData(Mod.User.User user)
        {
            display.ShowData(user);
        }
    }
}
