using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A tool strip button drawn from pictures: BaseBackgroundImage stretched over the button, the
    /// image ImageLocationX pixels from the left, then the text TextPadding pixels after it.
    /// Set changes text colour, image and background together.
    /// </summary>
    public class ImageToolStripButton : ExtendedToolStripButton
    {
        private Image foreImage;

        public int ImageLocationX { get; set; }

        public int TextPadding { get; set; }

        /// <summary>
        /// The button's shortcut text.
        /// </summary>
        public string Info { get; set; }

        public Image BaseBackgroundImage { get; private set; }

        public void Set(Color foreColor, Image image, Image background)
        {
            ForeColor = foreColor;
            foreImage = image;
            BaseBackgroundImage = background;
            Invalidate();
        }

        public void UpdateImage(Image image)
        {
            foreImage = image;
            Invalidate();
        }

        public virtual Size GetTextSize(Graphics g)
        {
            return TextRenderer.MeasureText(g, Text, Font);
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                Size text = GetTextSize(g);
                int imageWidth = foreImage != null ? foreImage.Width : 0;
                int height = Math.Max(text.Height, foreImage != null ? foreImage.Height : 0);
                return new Size(ImageLocationX + imageWidth + 2 * TextPadding + text.Width, Math.Max(height, BaseBackgroundImage != null ? BaseBackgroundImage.Height : 0));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BaseBackgroundImage != null)
                e.Graphics.DrawImage(BaseBackgroundImage, new Rectangle(Point.Empty, Size));
            int x = ImageLocationX;
            if (foreImage != null)
            {
                e.Graphics.DrawImage(foreImage, x, (Height - foreImage.Height) / 2, foreImage.Width, foreImage.Height);
                x += foreImage.Width;
            }
            Rectangle text = new Rectangle(x + TextPadding, 0, Math.Max(0, Width - x - TextPadding), Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
