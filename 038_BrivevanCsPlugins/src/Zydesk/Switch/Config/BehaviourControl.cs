/*
 * An empty Windows Forms user control that has only a no-op constructor.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class BehaviourControl : UserControl
    {
        public BehaviourControl()
        {
        }
    }
}
