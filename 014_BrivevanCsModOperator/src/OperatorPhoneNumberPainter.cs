/*
 * Paints a user's phone number into a grid cell. The number is trimmed, passed through the
 * injected formatter, then drawn in black at the cell's left edge. An empty result is not drawn,
 * and neither is an expanded row other than its first line.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Mod.Operator
{
	public class OperatorPhoneNumberPainter : IGridColumnPainter< OperatorUser >
	{
		private const int paddingLeft = 0;
		private StringFormatter phonenumberFormatter;

		public OperatorPhoneNumberPainter( StringFormatter phonenumberFormatter )
		{
			this.phonenumberFormatter = phonenumberFormatter;
		}

		public void Paint( OperatorUser u, IGridPaintEventArgs e )
		{
			string formattedPhonenumber = u.PhoneNumber.Trim();
			formattedPhonenumber = phonenumberFormatter.FormatString( formattedPhonenumber );

			if ( !string.IsNullOrEmpty( formattedPhonenumber )
				&& (!e.IsExpanded || e.ExpandedIndex == 0) )
			{
				int x = e.ClipRectangle.X;
				// Vertical centring: a clip height of 20 and a text height of 14 give y = 3.
				int y = (e.ClipRectangle.Height - e.Graphics.MeasureString(formattedPhonenumber, e.GridFont).ToSize().Height)/2;
				e.Graphics.DrawString( formattedPhonenumber, e.GridFont, Brushes.Black, x, e.ClipRectangle.Y+y );
			}
		}
	}
}
