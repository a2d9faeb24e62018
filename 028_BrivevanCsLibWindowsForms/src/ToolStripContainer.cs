/*
 * Replaces background painting with an empty method, so no background is drawn.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class ToolStripContainer : System.Windows.Forms.ToolStripContainer
    {
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
