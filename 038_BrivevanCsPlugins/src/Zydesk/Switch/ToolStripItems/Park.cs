/*
 * Toolbar button that parks the current call or retrieves a parked one, driven by the state
 * machine's CanPark and CanRetrieve flags. Changes to either flag rerun SetButton. SetButton
 * enables the button when either flag is true and sets the caption and tooltip to the park or
 * retrieve text. A click prefers parking over retrieving, runs the chosen call on a background
 * task, and disables the button until the flags are reported again. GetTextSize sizes the button
 * for the wider of the two captions.
 */
using System.Drawing;
using System;
using System.Threading.Tasks;

using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;


namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class Park : PhoneAction
    {
        private string park;
        private string retrieve;
        /// <summary>
        /// Cache key for GetTextSize. textSize is remeasured only when family, bold flag or point
        /// size change, so fonts that differ only in another style reuse the cached size.
        /// </summary>
        private string measuredFont = "";
        private Size textSize = Size.Empty;

        public Park(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, SwitchConfig config, string park, string retrieve, IMsgs msgs)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        {
            this.park = park;
            this.retrieve = retrieve;
            this.NewStateMachine.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnStateMachinePropertyChanged);
            this.CheckedChanged += new EventHandler(this.Park_CheckedChanged);
            this.SetButton();
        }

        private void OnStateMachinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("CanPark") || e.PropertyName.Equals("CanRetrieve"))
            {
                this.SetButton();
            }
        }

        private bool CanPark()
        {
            return this.NewStateMachine.CanPark;
        }

        private bool CanRetrieve()
        {
            return this.NewStateMachine.CanRetrieve;
        }

        protected override Size GetTextSize(Graphics g, Font f)
        {
            string tempfont = f.FontFamily.ToString() + f.Bold + f.SizeInPoints.ToString();
            if (this.measuredFont != tempfont)
            {
                this.measuredFont = tempfont;
                SizeF park = g.MeasureString(this.park, f);
                SizeF retrieve = g.MeasureString(this.retrieve, f);
                // Width alone picks the winner, and that string's whole SizeF is kept. With park
                // at 40.3 wide and retrieve at 58.9, the result is retrieve's size, truncated to
                // 58.
                if ((park.Width > retrieve.Width))
                {
                    this.textSize = park.ToSize();
                }
                else
                {
                    this.textSize = retrieve.ToSize();
                }
            }
            return this.textSize;

        }


        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_park_disabled;
            endabledimage = Plugins.Switch.Properties.Resources.image_park_enabled;

        }
        private void SetButton()
        {
            Boolean canpark = this.CanPark();
            Boolean canRetrieve = this.CanRetrieve();
            // Enabled is set first because UpdateText reads it.
            this.Enabled = canpark || canRetrieve;
            this.UpdateText();
        }
        private void Park_CheckedChanged(object sender, EventArgs e)
        {
            // This reacts to Enabled, not Checked. The action branches disable the button first,
            // so the CheckedChanged raised by resetting Checked does nothing.
            if (this.Enabled)
            {
                if (this.CanPark())
                {
                    this.ParkAsync();
                    Enabled = false;
                }
                else if (this.CanRetrieve())
                {
                    this.RetrieveAsync();
                    Enabled = false;
                }
                this.Checked = false;
            }
        }

        private async void ParkAsync()
        {
            await Task.Factory.StartNew(() => { this.NewStateMachine.Park(); });
        }
        /// <summary>
        /// Retrieval calls the state machine's ResumePark on a thread-pool task without waiting for
        /// it.
        /// </summary>
        public async void RetrieveAsync()
        {
            await Task.Factory.StartNew(() =>
           {
               this.NewStateMachine.ResumePark();
           });
        }


        private void UpdateText()
        {
            // The park text also shows while the button is disabled, so the idle button reads as
            // park. The retrieve text appears only when retrieving is allowed and parking is not.
            if (!this.Enabled || this.CanPark())
            {
                this.ChangeText(this.park);
                this.ChangeToolTip(this.park);
            }
            else if (this.CanRetrieve())
            {
                this.ChangeText(this.retrieve);
                this.ChangeToolTip(this.retrieve);
            }
        }
    }
}
