/*
 * Declares a ToolStripMenuItem subclass that adds nothing to its base.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class GSToolStripMenuItem:ToolStripMenuItem
	{




	}
}
