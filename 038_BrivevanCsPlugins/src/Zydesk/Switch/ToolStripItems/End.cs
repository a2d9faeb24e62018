/*
 * Red toolbar button that ends the current call. Its Enabled state follows the state machine's
 * CanEnd flag. Checking it starts End on a background task and disables the button until CanEnd is
 * reported again.
 */
using System;

using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Threading.Tasks;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class End : PhoneAction
    {
        public End(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, SwitchConfig config, IMsgs msgs)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        {
            this.NewStateMachine.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(NewStateMachine_PropertyChanged);
            this.CheckedChanged += new EventHandler(this.End_CheckedChanged);
            this.SetButton();
        }


        private void NewStateMachine_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Every other property change is ignored, so Enabled is refreshed only for CanEnd.
            if (e.PropertyName.Equals("CanEnd"))
            {
                this.SetButton();
            }
        }
        private void SetButton()
        {
            this.Enabled = this.NewStateMachine.CanEnd;
        }
        private void End_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked)
            {
                this.EndAsync();
                // The button is disabled before Checked is reset. The nested CheckedChanged raised
                // by the reset skips the block, so End is not started twice. The button re-enables
                // only through SetButton.
                Enabled = false;
                Checked = false;
            }
        }
        
        /// <summary>
        /// End runs on a thread-pool task; the caller does not wait for it and sees no result.
        /// </summary>
        private async void EndAsync()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.End());
        }

        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_red;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_red_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_red_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_end_disabled;
            endabledimage = Plugins.Switch.Properties.Resources.image_end_enabled;
        }
    }
}
