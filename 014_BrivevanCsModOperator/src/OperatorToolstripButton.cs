/*
 * Gives the operator toolbar button fixed padding and margin, two back colours, a frame colour,
 * and an 8-point info font in the button's own font family.
 */
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator
{
	public class OperatorToolstripButton : CustomToolstripButton
	{
		public OperatorToolstripButton()
		{
			Padding = new Padding( 5, 3, 5, 3 );
			Margin = new Padding( 1, 1, 1, 2 );

			BackColor = Color.FromArgb( 254, 254, 253 );
			BackColor2 = Color.FromArgb( 241, 241, 232 );
			FrameColor = Color.FromArgb( 206, 206, 195 );
			
			InfoFont = new Font( Font.FontFamily, 8 ); 
		}
	}
}
