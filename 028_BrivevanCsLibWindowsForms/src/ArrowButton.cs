/*
 * Shows a small left or right arrow bitmap as the control's centred background image, or no image
 * when the arrow is hidden. Calc does all the drawing work. It runs once in the constructor and
 * again whenever Direction is set or ArrowVisible actually changes. It picks the resource bitmap
 * for the current direction, makes its backdrop colour transparent and assigns it as
 * BackgroundImage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class ArrowButton : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        public enum ArrowDirection { Left, Right}
        private ArrowButton.ArrowDirection direction = ArrowButton.ArrowDirection.Left;
        private bool arrowvisible = true;
        [System.ComponentModel.Category("ArrowButton")]
        [System.ComponentModel.DefaultValue(typeof(ArrowButton.ArrowDirection), "Left")]
        public ArrowButton.ArrowDirection Direction
        {
            get { return this.direction; }
            set
            {
                this.direction = value;
                this.Calc();
            }
        }
        public bool ArrowVisible
        {
            get { return this.arrowvisible; }
            set
            {
                // Only a real change re-renders, whereas the Direction setter re-renders on every
                // assignment.
                if (this.arrowvisible != value)
                {
                    this.arrowvisible = value;
                    this.Calc();
                }
            }
        }
        public ArrowButton()
        {
            this.InitializeComponent();
            // Without this call the default Left arrow would not appear until Direction or
            // ArrowVisible was set.
            this.Calc();
        }

        /// <summary>
        /// Rebuilds BackgroundImage from the current state; a direction with no matching case
        /// leaves arrow null, which clears the image.
        /// </summary>
        private void Calc()
        {
            if (this.arrowvisible)
            {
                Bitmap arrow = null;
                switch (this.direction)
                {
                    case ArrowButton.ArrowDirection.Left:
                        arrow = Brivevan.Cs.Lib.Windows.Forms.Properties.Resources.very_small_arrow_left;
                        break;
                    case ArrowButton.ArrowDirection.Right:
                        arrow = Brivevan.Cs.Lib.Windows.Forms.Properties.Resources.very_small_arrow_right;
                        break;
                    default:
                        break;
                }
                // The colour of the pixel at x 4 on the top row is taken as the backdrop and made
                // transparent in place, so the control's background shows around the arrow.
                if (arrow != null)
                    arrow.MakeTransparent(arrow.GetPixel(4, 0));
                this.BackgroundImage = (Image)arrow;
            }
            else
                this.BackgroundImage = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Name = "ArrowButton";
            this.Size = new System.Drawing.Size(10, 150);
            this.ResumeLayout(false);
        }
    }
}
