using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// The renderer of the grid's context menu.
    /// </summary>
    public class ToolstripRenderer : ToolStripProfessionalRenderer
    {
    }
}
