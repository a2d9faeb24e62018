using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    /// <summary>
    /// Defines the <see cref="PhoneActionBase" />.
    /// </summary>
    public abstract class PhoneActionBase : ToolStripItemProvider
    {
        /// <summary>
        /// Defines the tooltipmsg.
        /// </summary>
        private string tooltipmsg = string.Empty;

        /// <summary>
        /// Defines the lastcheckedtrue.
        /// </summary>
        private DateTime lastcheckedtrue = DateTime.MinValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneActionBase"/> class.
        /// </summary>
        /// <param name="itemid">The itemid<see cref="string"/>.</param>
        /// <param name="logicalGroup">The logicalGroup<see cref="string"/>.</param>
        public PhoneActionBase(string itemid, string logicalGroup) : base(itemid, logicalGroup)
        {
        }

        /// <summary>
        /// The PhoneActionBase.FormatTooltip.
        /// </summary>
        /// <returns>The <see cref="string"/>.</returns>
        public override string FormatTooltip()
        {
            // An empty extra message leaves the base tooltip untouched.
            string extratolltip = tooltipmsg;
            if (string.IsNullOrEmpty(extratolltip))
            {
                return base.FormatTooltip();
            }
            else
            {
                // Base text, two line breaks, then the extra message, e.g. "Camp" + blank line +
                // "Busy".
                return string.Format("{0}{1}{1}{2}",
                    base.FormatTooltip(),
                    Environment.NewLine,
                    extratolltip);
            }

        }

        /// <summary>
        /// Gets or sets a value indicating whether Checked.
        /// Setting it to true is ignored when it was last set to true
        /// less than 700 milliseconds ago, to filter out repeated clicks.
        /// </summary>
        public override bool Checked
        {
            get
            {
                return base.Checked;
            }
            set
            {
                // Only setting to true is throttled; clearing always goes through at once.
                if (value)
                {
                    // Compares against the last accepted true, so a second true within 700 ms is
                    // dropped and CheckedChanged does not fire again.
                    if ((DateTime.Now - lastcheckedtrue).TotalMilliseconds > 700)
                    {
                        // The timestamp updates only when a true is accepted, so rejected clicks
                        // do not extend the window.
                        lastcheckedtrue = DateTime.Now;
                        base.Checked = value;
                    }
                }
                else
                {
                    base.Checked = value;
                }
            }
        }

        /// <summary>
        /// The SetToolTipMsg.
        /// </summary>
        protected void SetToolTipMsg()
        {
            // Clearing the message restores the plain base tooltip.
            SetToolTipMsg(string.Empty);
        }

        /// <summary>
        /// The SetToolTipMsg.
        /// </summary>
        /// <param name="msg">The msg<see cref="string"/>.</param>
        protected void SetToolTipMsg(string msg)
        {
            // msg must not be null, or Equals throws; an unchanged message skips the tooltip
            // refresh.
            if (!msg.Equals(tooltipmsg))
            {
                tooltipmsg = msg;
                UpdateToolTip();
            }
        }

        /// <summary>
        /// The ToToolStripButton.
        /// </summary>
        /// <returns>The <see cref="ExtendedToolStripButton"/>.</returns>
        public override ExtendedToolStripButton ToToolStripButton()
        {
            // Builds a themed button whose text width comes from GetTextSize rather than the
            // default measure.
            var ret = InitializeToolStripButton<ToolStripButton>();
            ret.MeasureText = new ToolStripButton.MeasureTextDelegate(GetTextSize);

            Bitmap enabledbackgroundnormal, enabledbackgroundmouseover, enabledbackgroundclicked, disabledimage, endabledimage;
            // Subclasses supply all five bitmaps; the mouse-over one passed here is replaced by a
            // gamma-adjusted normal background in SetValues.
            GetButtonBitmaps(out enabledbackgroundnormal, out enabledbackgroundmouseover, out enabledbackgroundclicked, out disabledimage, out endabledimage);

            ret.SetValues(endabledimage, disabledimage, enabledbackgroundnormal, enabledbackgroundmouseover, enabledbackgroundclicked);

            // A missing shortcut yields an empty info string rather than null.
            if (KeyShortcut != null)
            {
                ret.Info = this.KeyShortcut.ToString();
            }
            else
            {
                ret.Info = "";
            }
            ret.Text = this.Text;
            return ret;
        }

        /// <summary>
        /// The GetButtonBitmaps.
        /// </summary>
        /// <param name="endabledbackground">The endabledbackground<see cref="Bitmap"/>.</param>
        /// <param name="enabledbackgroundmouseover">The enabledbackgroundmouseover<see cref="Bitmap"/>.</param>
        /// <param name="enabledbackgroundmouseclicked">The enabledbackgroundmouseclicked<see cref="Bitmap"/>.</param>
        /// <param name="disabledimage">The disabledimage<see cref="Bitmap"/>.</param>
        /// <param name="endabledimage">The endabledimage<see cref="Bitmap"/>.</param>
        protected abstract void GetButtonBitmaps(out Bitmap endabledbackground, out Bitmap enabledbackgroundmouseover, out Bitmap enabledbackgroundmouseclicked, out Bitmap disabledimage, out Bitmap endabledimage);

        /// <summary>
        /// The UpdateImage.
        /// </summary>
        /// <param name="bmp">The bmp<see cref="Image"/>.</param>
        public void UpdateImage(Image bmp)
        {
            // Only items of the nested ToolStripButton type get the new image; others are skipped.
            foreach (var item in Items)
            {
                var b = item as ToolStripButton;
                if (b != null)
                {
                    b.UpdateForeImage(bmp);
                }
            }
        }

        /// <summary>
        /// The GetTextSize.
        /// </summary>
        /// <param name="g">The g<see cref="Graphics"/>.</param>
        /// <param name="f">The f<see cref="Font"/>.</param>
        /// <returns>The <see cref="Size"/>.</returns>
        protected virtual Size GetTextSize(Graphics g, Font f)
        {
            // Measures with the given font and truncates the float size to whole pixels.
            return g.MeasureString(Text, f).ToSize();
        }

        /// <summary>
        /// Defines the <see cref="SetEnabledRequest" />.
        /// </summary>
        private class SetEnabledRequest
        {
            /// <summary>
            /// Defines the _instancecounter.
            /// </summary>
            private static int _instancecounter = 1;

            /// <summary>
            /// Defines the Action.
            /// </summary>
            public readonly StateAction Action;

            /// <summary>
            /// Defines the Method.
            /// </summary>
            public readonly MethodInvoker Method;

            /// <summary>
            /// Defines the Sender.
            /// </summary>
            public readonly PhoneAction Sender;

            /// <summary>
            /// Defines the InstanceNumber.
            /// </summary>
            public readonly int InstanceNumber = _instancecounter++;

            /// <summary>
            /// Initializes a new instance of the <see cref="SetEnabledRequest"/> class.
            /// </summary>
            /// <param name="sender">The sender<see cref="PhoneAction"/>.</param>
            /// <param name="action">The action<see cref="StateAction"/>.</param>
            /// <param name="method">The method<see cref="MethodInvoker"/>.</param>
            public SetEnabledRequest(PhoneAction sender, StateAction action, MethodInvoker method)
            {
                // Instances get increasing numbers from a static counter that is not thread-safe.
                Sender = sender;
                Action = action;
                Method = method;
            }

            /// <summary>
            /// The Equals.
            /// </summary>
            /// <param name="other">The other<see cref="SetEnabledRequest"/>.</param>
            /// <returns>The <see cref="bool"/>.</returns>
            public bool Equals(SetEnabledRequest other)
            {
                // Two requests count as equal when they come from the same sender, whatever their
                // action or method; other must not be null.
                return this.Sender == other.Sender;
            }
        }

        /// <summary>
        /// Defines the <see cref="ToolStripButton" />.
        /// </summary>
        public class ToolStripButton : ImageToolStripButton
        {
            /// <summary>
            /// Defines the enabledbackground.
            /// </summary>
            private Bitmap enabledbackground;

            /// <summary>
            /// Defines the enabledbackgroundnormal.
            /// </summary>
            private Bitmap enabledbackgroundnormal;

            /// <summary>
            /// Defines the enabledbackgroundmouseover.
            /// </summary>
            private Bitmap enabledbackgroundmouseover;

            /// <summary>
            /// Defines the enabledbackgroundclicked.
            /// </summary>
            private Bitmap enabledbackgroundclicked;

            /// <summary>
            /// Defines the enabledimage.
            /// </summary>
            private Bitmap enabledimage;

            /// <summary>
            /// Defines the disabledimage.
            /// </summary>
            private Bitmap disabledimage;

            /// <summary>
            /// Defines the disabledbackground.
            /// </summary>
            private Bitmap disabledbackground = Brivevan.Cs.Plugins.Switch.Properties.Resources.button_disabled;

            /// <summary>
            /// Defines the measureText.
            /// </summary>
            private MeasureTextDelegate measureText = null;

            /// <summary>
            /// Sets the MeasureText.
            /// </summary>
            public MeasureTextDelegate MeasureText
            {
                set
                {
                    measureText = value;
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ToolStripButton"/> class.
            /// </summary>
            public ToolStripButton()
            {
                // Image offset and text padding, both in pixels, fixed for every button.
                ImageLocationX = 5;
                TextPadding = 5;

                MouseEnter += ToolStripButton_MouseEnter;
                MouseLeave += ToolStripButton_MouseLeave;
                MouseDown += ToolStripButton_MouseDown;
                MouseUp += ToolStripButton_MouseUp;
                EnabledChanged += ToolStripButton_EnabledChanged;
            }

            /// <summary>
            /// The GetTextSize.
            /// </summary>
            /// <param name="g">The g<see cref="Graphics"/>.</param>
            /// <returns>The <see cref="Size"/>.</returns>
            public override Size GetTextSize(Graphics g)
            {
                // A delegate set through MeasureText overrides the base measurement.
                if (measureText != null)
                    return measureText(g, this.Font);
                return base.GetTextSize(g);
            }

            /// <summary>
            /// The ToolStripButton_MouseUp.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="MouseEventArgs"/>.</param>
            private void ToolStripButton_MouseUp(object sender, MouseEventArgs e)
            {
                Point position = e.Location;
                // The release counts as inside only strictly within the bounds, so a release on
                // the edge pixel shows the normal background.
                if (position.X > 0 && position.X < Width && position.Y > 0 && position.Y < Height)
                {
                    enabledbackground = enabledbackgroundmouseover;
                }
                else
                {
                    enabledbackground = enabledbackgroundnormal;
                }
                SetValues();
            }

            /// <summary>
            /// The ToolStripButton_MouseDown.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="MouseEventArgs"/>.</param>
            private void ToolStripButton_MouseDown(object sender, MouseEventArgs e)
            {
                // Pressed look lasts until MouseUp or MouseLeave sets another background.
                enabledbackground = enabledbackgroundclicked;
                SetValues();
            }

            /// <summary>
            /// The ToolStripButton_MouseLeave.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="EventArgs"/>.</param>
            private void ToolStripButton_MouseLeave(object sender, EventArgs e)
            {
                enabledbackground = enabledbackgroundnormal;
                SetValues();
            }

            /// <summary>
            /// The ToolStripButton_MouseEnter.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="EventArgs"/>.</param>
            private void ToolStripButton_MouseEnter(object sender, EventArgs e)
            {
                enabledbackground = enabledbackgroundmouseover;
                SetValues();
            }

            /// <summary>
            /// The ToolStripButton_EnabledChanged.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="EventArgs"/>.</param>
            private void ToolStripButton_EnabledChanged(object sender, EventArgs e)
            {
                // Redraws so the disabled image and grey text appear or disappear with Enabled.
                SetValues();
            }

            /// <summary>
            /// The UpdateForeImage.
            /// </summary>
            /// <param name="img">The img<see cref="Image"/>.</param>
            public void UpdateForeImage(Image img)
            {
                base.UpdateImage(img);
            }

            /// <summary>
            /// The SetValues.
            /// </summary>
            private void SetValues()
            {
                // Hover and press backgrounds only apply while enabled.
                if (Enabled)
                {
                    base.Set(Color.White, enabledimage, enabledbackground);
                }
                else
                {
                    base.Set(Color.Gray, disabledimage, disabledbackground);
                    // Resets to the normal background so a re-enabled button does not show a stale
                    // hover or pressed look.
                    enabledbackground = enabledbackgroundnormal;
                }
            }

            /// <summary>
            /// The SetValues.
            /// </summary>
            /// <param name="enabledimage">The enabledimage<see cref="Bitmap"/>.</param>
            /// <param name="disabledimage">The disabledimage<see cref="Bitmap"/>.</param>
            /// <param name="enabledbackground">The enabledbackground<see cref="Bitmap"/>.</param>
            /// <param name="enabledbackgroundmouseover">The enabledbackgroundmouseover<see cref="Bitmap"/>.</param>
            /// <param name="enabledbackgroundclicked">The enabledbackgroundclicked<see cref="Bitmap"/>.</param>
            internal void SetValues(Bitmap enabledimage, Bitmap disabledimage, Bitmap enabledbackground, Bitmap enabledbackgroundmouseover, Bitmap enabledbackgroundclicked)
            {
                this.enabledimage = enabledimage;
                this.disabledimage = disabledimage;
                this.enabledbackgroundnormal = enabledbackground;
                this.enabledbackground = enabledbackground;
                // The mouse-over background is always derived from the normal one with gamma 0.7;
                // the mouse-over bitmap a subclass supplies is never used.
                this.enabledbackgroundmouseover = new GScaleIcon(enabledbackground).AddGamma(0.7).Bitmap;
                this.enabledbackgroundclicked = enabledbackgroundclicked;
                // Applies the new bitmaps right away, so the button draws in its current enabled
                // state.
                SetValues();
            }

            /// <summary>
            /// Defines the MeasureTextDelegate.
            /// </summary>
            /// <param name="g">The g<see cref="Graphics"/>.</param>
            /// <param name="f">The f<see cref="Font"/>.</param>
            /// <returns>The <see cref="Size"/>.</returns>
            public delegate Size MeasureTextDelegate(Graphics g, Font f);
        }
    }
}
