/*
 * Toolbar button that places a call. Its Enabled state mirrors the state machine's CanDial flag,
 * and checking it starts the state machine's Dial on a background task. The constructor hooks the
 * state machine's PropertyChanged and its own CheckedChanged before calling SetButton, so the
 * first Enabled value comes from the current CanDial. After a click the button disables itself and
 * becomes usable again only once the state machine reports a CanDial change.
 */
using System;
using System.Threading.Tasks;



using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Mod.User;
using Task = System.Threading.Tasks.Task;


namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class Dial : PhoneAction
    {
        

        public Dial(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, SwitchConfig config,
            Brivevan.Cs.App.Zydesk.Features.Operator.PhoneActionTargetHandler targethandler, NumPadFocusToolStripTextBox dialnumber,
            IMsgs msgs)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        {
            statemachine.PropertyChanged += OnStateMachinePropertyChanged;
            this.CheckedChanged += new EventHandler(this.Dial_CheckedChanged);
            this.SetButton();
        }

        

        private void OnStateMachinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only CanDial notifications refresh the button; other property names are ignored.
            if (e.PropertyName == "CanDial")
            {
                this.SetButton();
            }
        }
        private void SetButton()
        {
            this.Enabled = this.NewStateMachine.CanDial;
        }

        private void Dial_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked)
            {
                this.DialAsync();
                // Disabling at once blocks a second dial while the first is still running. Enabled
                // comes back only through SetButton on the next CanDial change. Resetting Checked
                // raises CheckedChanged again, but that pass sees Checked false and does nothing.
                Enabled = false;
                Checked = false;
            }
        }

        /// <summary>
        /// Fire-and-forget: Dial runs on a thread-pool task and the click handler returns without
        /// waiting for it.
        /// </summary>
        private async void DialAsync()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.Dial());

        }

        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_dial_disabled;
            endabledimage = Plugins.Switch.Properties.Resources.image_dial_enabled;
        }

    }
}
