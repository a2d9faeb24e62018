/*
 * Single toolbar button that holds, resumes or toggles the call, choosing both the action and its
 * caption from the state machine's CanToggle, CanResume and CanHold flags. Every state machine
 * property change reruns SetButton. SetButton enables the button when any of the three flags is
 * true, then relabels it through UpdateText. A click runs the highest-priority allowed action on a
 * background task and disables the button until the next property change. GetTextSize reserves
 * room for the wider of the hold and resume captions, so the button keeps one width as its caption
 * switches.
 */
using System.Drawing;
using System;
using System.Threading.Tasks;

using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class HoldResumeToggle : PhoneAction
    {
        /// <summary>
        /// Captions passed in by the caller; each one serves as both the button text and the
        /// tooltip.
        /// </summary>
        private string hold;
        private string resume;
        private string toggle;
        /// <summary>
        /// Cache key for GetTextSize. textSize is remeasured only when the font's family, bold flag
        /// or point size differs from the last call.
        /// </summary>
        private string measuredFont = "";
        private Size textSize = Size.Empty;

        public HoldResumeToggle(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, SwitchConfig config, string hold, string resume, string toggle, IMsgs msgs, SwitchEventStateManager eventmanager)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        {
            this.hold = hold;
            this.resume = resume;
            this.toggle = toggle;
            statemachine.PropertyChanged += OnStateMachinePropertyChanged;
            this.CheckedChanged += new EventHandler(this.HoldResumeToggle_CheckedChanged);
            this.SetButton();
        }

        private void OnStateMachinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // There is no filter on the property name here, unlike the single-flag buttons,
            // because three flags drive this one.
            this.SetButton();
        }

        private void UpdateText()
        {
            // The order sets priority. A disabled button always shows the hold caption, and toggle
            // wins over resume, which wins over hold. If Enabled is true but all three flags have
            // since turned false, the text is left unchanged.
            if (!this.Enabled)
            {
                this.ChangeText(this.hold);
                this.ChangeToolTip(this.hold);
            }
            else if (this.CanToggle())
            {
                this.ChangeText(this.toggle);
                this.ChangeToolTip(this.toggle);
            }
            else if (this.CanResume())
            {
                this.ChangeText(this.resume);
                this.ChangeToolTip(this.resume);
            }
            else if (this.CanHold())
            {
                this.ChangeText(this.hold);
                this.ChangeToolTip(this.hold);
            }
        }
        private void SetButton()
        {
            // Enabled must be set before UpdateText runs, because UpdateText reads it to pick the
            // caption.
            this.Enabled = ((this.CanResume() || this.CanHold())) || (this.CanToggle());
            this.UpdateText();
        }

        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_hold_disabled;
            endabledimage = Plugins.Switch.Properties.Resources.image_hold_enabled;
        }
        private void HoldResumeToggle_CheckedChanged(object sender, EventArgs e)
        {
            // This tests Enabled rather than Checked. Each action branch disables the button
            // before Checked is reset, so the CheckedChanged raised by that reset finds Enabled
            // false and starts nothing.
            if (this.Enabled)
            {
                if (CanToggle())
                {
                    this.ToggleAsync();
                    Enabled = false;
                }
                else if (this.CanResume())
                {
                    this.ResumeHoldAsync();
                    Enabled = false;
                }
                else if (this.CanHold())
                {
                    this.HoldAsync();
                    Enabled = false;
                }
                this.Checked = false;
            }
        }
        private async void ToggleAsync()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.Toggle());
        }
        private async void ResumeHoldAsync()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.ResumeHold());
        }
        private async void HoldAsync()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.Hold());
        }

        protected override Size GetTextSize(Graphics g, Font f)
        {
            string tempfont = f.FontFamily.ToString() + f.Bold + f.SizeInPoints.ToString();
            if (this.measuredFont != tempfont)
            {
                this.measuredFont = tempfont;
                // The toggle caption is not measured; only hold and resume compete. Example: hold
                // at 48.6 wide and resume at 61.2 gives resume's size, truncated by ToSize to 61.
                SizeF hold = g.MeasureString(this.hold, f);
                SizeF resume = g.MeasureString(this.resume, f);
                if ((hold.Width > resume.Width))
                {
                    this.textSize = hold.ToSize();
                }
                else
                {
                    this.textSize = resume.ToSize();
                }
            }
            return this.textSize;

        }

        private bool CanResume()
        {
            return this.NewStateMachine.CanResume;
        }

        private bool CanHold()
        {
            return this.NewStateMachine.CanHold;
        }

        private bool CanToggle()
        {
            return this.NewStateMachine.CanToggle;
        }


    }
}
