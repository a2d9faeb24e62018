/*
 * Panel that draws a one-pixel line along its top edge in TopBorderColor after its normal
 * painting.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class StatusPanel : System.Windows.Forms.Panel 
    {
        private System.Drawing.Color topBorderColor = System.Drawing.Color.Gray;
        [
            Category("StatusPanel"),
            DefaultValue(typeof(Color), "Gray"),
        ]
        public Color TopBorderColor
        {
            get
            {
                return this.topBorderColor;
            }
            set
            {
                this.topBorderColor = value;
            }
        }
        
        public StatusPanel()
            : base()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The line is drawn only when the repaint region starts at the top row, so partial
            // repaints lower down skip it; setting TopBorderColor does not trigger a repaint by
            // itself.
            if (e.ClipRectangle.Top == 0)
            {
                Pen p = new Pen(topBorderColor);
                e.Graphics.DrawLine(p, 0, 0, this.Width, 0);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StatusPanel
            // 
            this.Name = "StatusPanel";
            this.Size = new System.Drawing.Size(753, 55);
            this.ResumeLayout(false);

        }
    }
}
