/*
 * A ContactCenterButton that, when HasNote is true, paints a note image over the normal button at
 * its right edge. The image is scaled to the height left inside the margin and padding and keeps
 * its aspect ratio.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    public class NoteButton : ContactCenterButton
    {
        private System.Drawing.Image noteBmp;
        /// <summary>
        /// Set only through the write-only HasNote property and read in OnPaint.
        /// </summary>
        private bool hasNote = false;

        public bool HasNote
        {
            set
            {
                hasNote = value;
            }
        }

        public NoteButton() : base()
        {
            InitializeComponent();
            noteBmp = Properties.Resources.switch_note;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (hasNote)
            {
                // Available height: for example, Height 23, margins 1 and 2 and paddings 3 and 3
                // leave 14; a 20×10 image would then be drawn 28 wide, with integer division
                // truncating any fraction.
                int imgsheight = this.Height - this.Margin.Top - this.Margin.Bottom - this.Padding.Top - this.Padding.Bottom;
                int imgswidth = noteBmp.Width * imgsheight / noteBmp.Height;

                // The image's right edge lines up with the inner right edge after margin and
                // padding, and its top lines up with the inner top.
                e.Graphics.DrawImage(noteBmp,
                    new Rectangle(
                        this.Width - this.Margin.Right - this.Padding.Right - imgswidth,
                        this.Margin.Top + this.Padding.Top,
                        imgswidth,
                        imgsheight));
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
