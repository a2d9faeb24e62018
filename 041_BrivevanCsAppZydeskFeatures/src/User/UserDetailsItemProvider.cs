using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// The view menu item that shows or hides the user details window.
    /// </summary>
    public class UserDetailsItemProvider
    {
        public UserDetailsItemProvider(ToolStripItemProvider toolStripItemProvider)
        {
            ToolStripItemProvider = toolStripItemProvider;
        }

        public ToolStripItemProvider ToolStripItemProvider { get; private set; }
    }
}
