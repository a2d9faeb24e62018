/*
 * Draws a 21-pixel dial button as a gradient background with an image on top. A small state field
 * tracks mouse hover and press, and OnPaint reads it. Each mouse event updates the state and
 * invalidates the control, and enabling or disabling swaps the image between the enabled and
 * disabled resources.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class DialButton : UserControl
    {
        private enum State { Normal, ButtonDown, Hover };

        Image active;
        Image inactive;
        /// <summary>
        /// Image drawn by OnPaint; starts as the enabled image and follows Enabled afterwards.
        /// </summary>
        Image current = null;

        Color bgTop;
        Color bgBottom;

        State state;

        #region DESIGNER
        private System.ComponentModel.IContainer components = null;
        #endregion

        public DialButton()
        {
            InitializeComponent();
            active = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_enabled;
            inactive = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_disabled;
            current = active;

            bgTop = Color.FromArgb(254, 254, 253);
            bgBottom = Color.FromArgb(211, 211, 202);


        }

        /// <summary>
        /// Raises Click directly, so code can trigger the dial the same way a user click does.
        /// </summary>
        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Brush b;
            if (this.Enabled)
            {
                switch (state)
                {
                    case State.Hover: b = Brushes.LightGoldenrodYellow; break;
                    // Pressed: the gradient is reversed, dark at the top and light at the bottom.
                    case State.ButtonDown: b = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), bgBottom, bgTop); break;
                    case State.Normal:
                    default: b = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), bgTop, bgBottom); break;
                }
            }
            else
                b = Brushes.White;

            // The gradient spans from 0 to Height whatever the clip rectangle is, so partial
            // repaints match a full paint.
            e.Graphics.FillRectangle(b, e.ClipRectangle);
            e.Graphics.DrawImage(current, new Point(0, 0));
        }

        private void DialButton_EnabledChanged(object sender, EventArgs e)
        {
            current = Enabled ? active : inactive;
            Invalidate();
        }

        private void DialButton_MouseDown(object sender, MouseEventArgs e)
        {
            state = State.ButtonDown;
            Invalidate();
        }

        private void DialButton_MouseEnter(object sender, EventArgs e)
        {
            state = State.Hover;
            Invalidate();
        }

        private void DialButton_MouseLeave(object sender, EventArgs e)
        {
            state = State.Normal;
            Invalidate();
        }

        /// <summary>
        /// Release returns to Hover rather than Normal; only MouseLeave resets to Normal.
        /// </summary>
        private void DialButton_MouseUp(object sender, MouseEventArgs e)
        {
            state = State.Hover;
            Invalidate();
        }

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DialButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DialButton";
            this.Size = new System.Drawing.Size(21, 21);
            this.EnabledChanged += new System.EventHandler(this.DialButton_EnabledChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DialButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.DialButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DialButton_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DialButton_MouseUp);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
