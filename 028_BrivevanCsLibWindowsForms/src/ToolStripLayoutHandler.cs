using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Layout item of a tool strip's show/hide entry: the entry's checked state is stored and
    /// restored like any tool strip item's, and the item keeps the strip it stands for.
    /// </summary>
    public class ToolStripLayoutHandler : ToolStripItemLayoutHandler
    {
        public ToolStripLayoutHandler(ToolStripItemProvider itemProvider, ToolStrip toolStrip, LayoutFamily layoutFamily, string layoutIdentifier)
            : base(itemProvider, layoutFamily, layoutIdentifier)
        {
            ToolStrip = toolStrip;
        }

        /// <summary>The strip the entry shows or hides.</summary>
        public ToolStrip ToolStrip { get; }
    }
}
