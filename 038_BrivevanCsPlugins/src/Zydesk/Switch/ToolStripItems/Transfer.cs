/*
 * Toolbar button that transfers the current call using one of four state machine operations:
 * transfer to voicemail, attended transfer, unattended transfer or callback redirect. SetButton
 * enables it when any of these is allowed. Voicemail also needs the Gantt view's last selected
 * user to have LyncVoicemailEnabled and the clicked grid column to be the voicemail presence
 * column. SetButton reruns only when one of the four related state machine properties changes, not
 * when the Gantt selection changes. A click runs the first allowed operation on a background task
 * and disables the button; each choice is logged under LOGID.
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
using Brivevan.Cs.Lib.Net.GateKeeper;
using Task = System.Threading.Tasks.Task;


namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class Transfer : PhoneAction
    {
        #region Constants

        const string LOGID = "ToolStripItem/Transfer";

        #endregion

        #region Member Variables

        /// <summary>
        /// Starts as SelectedTransferType.Default and is read and written only through
        /// TransferType.
        /// </summary>
        private SelectedTransferType transfertype = SelectedTransferType.Default;
        private App.Zydesk.Features.Language.Config.LanguageConfig langconf;
        private App.Zydesk.Features.Operator.PhoneActionTargetHandler targethandler;
        private App.Zydesk.IGant<Mod.User.User> gantt;
        #endregion
        
        #region Properties

        #region TransferType
        /// <summary>
        /// Holds which kind of transfer the Zydesk has currently selected
        /// </summary>
        public SelectedTransferType TransferType
        {
            get { return this.transfertype; }
            set { this.transfertype = value; }
        }
        #endregion
        #endregion

        #region C# specific methods

        public Transfer(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, 
            SwitchConfig config, App.Zydesk.Features.Operator.PhoneActionTargetHandler targethandler, System.Windows.Forms.ToolStripTextBox dialnumber,
            IMsgs msgs, App.Zydesk.Features.Language.Config.LanguageConfig langconf, App.Zydesk.IGant<Mod.User.User> gantt)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        {
            
            this.targethandler = targethandler;
            this.langconf = langconf;
            this.gantt = gantt;
            
            this.NewStateMachine.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnStateMachinePropertyChanged);
            this.CheckedChanged += new EventHandler(this.Transfer_CheckedChanged);
            this.SetButton();
        }

        private void OnStateMachinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            // Only these four flags can change SetButton's result from the state machine's side.
            if (e.PropertyName == "CanTransferUnattended" || e.PropertyName == "CanTransferAttended" || e.PropertyName == "CanRedirectCallback" || e.PropertyName == "CanTransferToVoicemail")
            {
                this.SetButton();
            }
        }
        private void SetButton()
        {
            bool canTransfer = false;
            try
            {
                // Voicemail counts only for a user with voicemail enabled, and only when the
                // voicemail presence column was the last one clicked. When no column was clicked,
                // ?. yields null, which does not equal the column id, so that case counts as
                // false.
                canTransfer = this.NewStateMachine.CanTransferUnattended || this.NewStateMachine.CanTransferAttended || this.NewStateMachine.CanRedirectCallback || (this.NewStateMachine.CanTransferToVoicemail && gantt.LastSelected != null && gantt.LastSelected.LyncVoicemailEnabled && gantt.Grid.ClickedColumn?.TextId == "gantcolumnvoicemailpresence");
            }
            finally
            {
                // In finally so Enabled is always assigned: if evaluating the condition throws,
                // the button is set to false before the exception propagates.
                this.Enabled = canTransfer;
            }
            
        }

        private void Transfer_CheckedChanged(object sender, EventArgs e)
        {
            // This tests Enabled rather than Checked. The checks run in priority order, so
            // voicemail wins over attended, attended over unattended, and unattended over redirect
            // even when several are allowed.
            if (this.Enabled)
            {
                // The voicemail test is repeated here because the Gantt selection or clicked
                // column may have changed since SetButton last ran.
                if (this.NewStateMachine.CanTransferToVoicemail && gantt.LastSelected != null && gantt.LastSelected.LyncVoicemailEnabled && gantt.Grid.ClickedColumn?.TextId == "gantcolumnvoicemailpresence")
                {
                    Log.LogOkLowLevel(LOGID, "Transfer_CheckedChanged. TransferToVoicemail");
                    this.TransferToVoicemail();
                    Enabled = false;
                }
                else if (this.NewStateMachine.CanTransferAttended)
                {
                    Log.LogOkLowLevel(LOGID, "Transfer_CheckedChanged. TransferAttended");
                    this.TransferAttended();
                    Enabled = false;
                }
                else if (this.NewStateMachine.CanTransferUnattended)
                {
                    Log.LogOkLowLevel(LOGID, "Transfer_CheckedChanged. TransferUnattended");
                    this.TransferUnattended();
                    Enabled = false;
                }
                else if (this.NewStateMachine.CanRedirectCallback)
                {
                    Log.LogOkLowLevel(LOGID, "Transfer_CheckedChanged. CallbackRedirect");
                    this.CallbackRedirect();
                    Enabled = false;
                }
                else
                {
                    // Nothing was allowed at click time. The log records the voicemail inputs, and
                    // Checked is reset while Enabled stays as it was.
                    Log.LogOkLowLevel(LOGID, $"Transfer_CheckedChanged. No Transfer! LyncVoicemailEnabled = {gantt.LastSelected?.LyncVoicemailEnabled}, ClickedColumn = {gantt.Grid.ClickedColumn?.TextId}");
                    Checked = false;
                }
            }
        }

        private async void TransferToVoicemail()
        {
            // Passes the WORK agent status to the state machine along with the voicemail transfer.
            await Task.Factory.StartNew(() => this.NewStateMachine.TransferToVoicemail(Lib.Net.GateKeeper.services.Agent.Agent.StatusType.WORK));
        }
        private async void TransferAttended()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.TransferAttended());
        }
        private async void TransferUnattended()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.TransferUnattended());
        }
        private async void CallbackRedirect()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.CallbackRedirect());
        }

        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_transfer_disabled;
            endabledimage = Plugins.Switch.Properties.Resources.image_transfer_enabled;
        }
        #endregion
    }
}
