/*
 * Toolbar button that answers an incoming call. Its Enabled state follows the state machine's
 * CanAnswer flag. Checking it starts Answer on a background task, raises Clicked, and disables the
 * button until CanAnswer is reported again. Each enable update and each answer attempt is written
 * to the low-level log under "Answer".
 */
using System;
using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Threading.Tasks;
using Brivevan.Cs.Lib.Data;
using Task = System.Threading.Tasks.Task;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class Pick : PhoneAction
    {
        /// <summary>
        /// Raised once per answer click, after the answer task is started but without waiting for
        /// it to finish.
        /// </summary>
        public event EventHandler Clicked;

        private void OnClicked()
        {
            // With no subscribers the event is null, and nothing is raised.
            if (Clicked != null)
                Clicked(this, EventArgs.Empty);
        }
        private MdiForm form;
        public string Name = "";
        private SwitchEventStateManager eventmanager;
        

        public Pick(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, SwitchConfig config, MdiForm form, SwitchEventStateManager eventmanager, IMsgs msgs)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        {
            
            this.form = form;
            this.eventmanager = eventmanager;
            this.NewStateMachine.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnStateMachinePropertyChanged);
            this.CheckedChanged += new EventHandler(this.Pick_CheckedChanged);
            this.SetButton();
        }

        private void OnStateMachinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CanAnswer")
            {
                this.SetButton();
            }
        }

        private void SetButton()
        {
            // The flag's value is logged before it is applied, so the log shows every enable
            // decision.
            Log.LogOkLowLevel("Answer", string.Format("SetButton. CanAnswer = {0}", this.NewStateMachine.CanAnswer));
            this.Enabled = this.NewStateMachine.CanAnswer;
        }
        
        private void Pick_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked)
            {
                Log.LogOkLowLevel("Answer", "Pick_CheckedChanged. Answer Async");
                this.AnswerAsync();
                // Clicked fires while Answer may still be running, so subscribers cannot assume
                // the call is already answered.
                this.OnClicked();
                Enabled = false;
                // Enabled is cleared first. The CheckedChanged raised by this reset sees Checked
                // false and skips the block, so Answer starts once per click.
                Checked = false;
            }
        }
        
        private async void AnswerAsync()
        {
            await Task.Factory.StartNew(() => this.NewStateMachine.Answer());
        }

        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_pick_disabled;
            endabledimage = Plugins.Switch.Properties.Resources.image_pick_enabled;
        }
    }
}
