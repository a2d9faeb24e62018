using Brivevan.Cs.Lib.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
	partial class CalendarDetails
	{
		private void InitializeComponent()
		{
            this.SuspendLayout();

            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(300, 300);
            // 
            // CalendarDetails
            // 
            this.ClientSize = new System.Drawing.Size(304, 322);
            this.DesignablesSizes = new int[0];
            this.DockPosition = DockPosition.Right;
            this.HideToolStrip = true;
            this.Name = "CalendarDetails";
            this.Text = "Calendar details";
            this.ResumeLayout(false);



		}
	}
}
