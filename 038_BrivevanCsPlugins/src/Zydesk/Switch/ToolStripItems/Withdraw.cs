/*
 * Red toolbar button that withdraws the current call. Its Enabled state follows the state
 * machine's CanWithdraw flag, and checking it starts Withdraw on a background task. The
 * constructor hooks PropertyChanged and CheckedChanged before SetButton, so the initial state
 * matches CanWithdraw. After a click the button stays disabled until CanWithdraw is reported
 * again.
 */
using System;
using System.Threading.Tasks;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Task = System.Threading.Tasks.Task;


namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class Withdraw : PhoneAction
    {
        SwitchEventStateManager eventmanager;

        public Withdraw(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, SwitchConfig config, IMsgs msgs, SwitchEventStateManager eventmanager)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        {
            this.eventmanager = eventmanager;
            this.NewStateMachine.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnStateMachinePropertyChanged);
            this.CheckedChanged += new EventHandler(this.Withdraw_CheckedChanged);
            this.SetButton();
        }


        private void OnStateMachinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other property names leave Enabled unchanged.
            if (e.PropertyName == "CanWithdraw")
            {
                this.SetButton();
            }
        }

        private void SetButton()
        {
            this.Enabled = this.NewStateMachine.CanWithdraw;
        }
        private void Withdraw_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked)
            {
                this.WithdrawAsync();
                // The button is disabled before Checked is reset. The CheckedChanged raised by the
                // reset sees Checked false and cannot start a second withdraw.
                Enabled = false;
                Checked = false;
            }
        }

        

        /// <summary>
        /// Public, so code holding this button can withdraw without a click. It does not check
        /// CanWithdraw or change Enabled itself.
        /// </summary>
        public async void WithdrawAsync()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.Withdraw());
        }

        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_red;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_red_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_red_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_withdraw_disabled1;
            endabledimage = Plugins.Switch.Properties.Resources.image_withdraw_enabled1;
        }
    }
}
