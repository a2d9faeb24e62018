/*
 * Draws a two-tone line inside a splitter control and keeps the control placed across the boundary
 * between two designable items. The pens are static, so SetSplitterColors changes the colors used
 * by every splitter that paints afterwards. Transparency and back color are pinned whatever is
 * assigned.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    internal class GridColumnSplitter : Designer2DSplitter
    {
        private static Pen left = new Pen(Color.FromArgb(180, 180, 180));
        private static Pen right = new Pen(Color.FromArgb(255, 255, 255));

        public static void SetSplitterColors(Color left, Color right)
        {
            GridColumnSplitter.left = new Pen(left);
            GridColumnSplitter.right = new Pen(right);
        }

        public GridColumnSplitter(IDesignable left, IDesignable right)
            : base(Orientation.Horizontal, left, right, 0)
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }



        public override bool IsTransparent
        {
            get
            {
                return false;
            }
            set
            {
                base.IsTransparent = false;
            }
        }

        public override Color BackColor
        {
            get
            {
                return Color.Transparent;
            }
            set
            {
                base.BackColor = Color.Transparent;
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int x = 0;

            if (this.Width > 2)
            {
                // Centers the line pair: width 7 gives x = 3, with the dark line at 3 and the
                // light line at 4; widths up to 2 leave x at 0.
                x = (this.Width - 1) / 2;
            }

            e.Graphics.DrawLine(left, x, 1, x, this.Height -2);
            e.Graphics.DrawLine(right, x+1, 1, x+1, this.Height - 2);
        }

        protected override void UpdateSplitterFirst()
        {
            // A disabled item does not move the splitter.
            if (First.Enabled == false){return;}

            // Width 9 and Distance 3 give 3, so the splitter's left edge sits 3 pixels inside
            // First's right edge.
            var distance = (this.Width - Distance) / 2;
            this.Left = First.Location.X + First.Size.Width - distance;
        }

        protected override void UpdateSplitterSecond()
        {
            if (Second.Enabled == false) { return; }

            var distance = (this.Width - Distance) / 2;
            // Mirrors the first case: the right edge lands distance pixels to the right of
            // Second's left edge.
            this.Left = Second.Location.X + distance - this.Width;
        }
    }
}
