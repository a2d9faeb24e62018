/*
 * Lays out added controls in two columns, alternating left and right, with each right-hand control
 * placed on the same row as the left one before it.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
using System.Windows.Forms;
using System.Drawing;

using Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls;

	public class EditorTabPage : TabPage
	{
		#region Constructor
		public EditorTabPage()
		{}

		public EditorTabPage(string text) : base(text)
		{}
		#endregion

		public void AddControl(BaseControl control)
		{
			int x = 10;
			int step = 3;
			int y = 0;

			if (Controls.Count > 0)
			{
				// normally left side
				if (Controls.Count % 2 == 0)
				{
					// An even count means the new control goes left, on a new row below the
					// previous right-hand control.
					y = Controls[Controls.Count-1].Bottom;
				}
				// right side
				else
				{
					// An odd count means the previous control is the left one; subtracting step
					// cancels the step added below, keeping both on one row.
					y = Controls[Controls.Count-1].Top - step;
				}
			}
			else
			{
				y = 10;
			}
				
			bool leftside = (Controls.Count % 2 == 0);
			Point location = new Point(x, y + step);

			Controls.Add(control);

            if (leftside)
			{
				control.Anchor = AnchorStyles.Left | AnchorStyles.Top;	
			}
			else
			{
				// Example: Width 400 and control width 150 give X = 400 - 10 - 150 = 240, with a
				// right anchor so it follows resizing.
				location.X = Width - x - control.Width;
				control.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			}

			control.Location = location;
		} 
	}
}
