using System.ComponentModel;
using System.Threading.Tasks;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    /// <summary>
    /// Defines the <see cref="EndWrapUp" />.
    /// </summary>
    internal class EndWrapUp : PhoneAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EndWrapUp"/> class.
        /// </summary>
        /// <param name="itemid">The itemid<see cref="string"/>.</param>
        /// <param name="logicalGroup">The logicalGroup<see cref="string"/>.</param>
        /// <param name="statemachine">The statemachine<see cref="StateMachine.StateMachine"/>.</param>
        /// <param name="config">The config<see cref="Config.SwitchConfig"/>.</param>
        /// <param name="msgs">The msgs<see cref="PhoneAction.IMsgs"/>.</param>
        public EndWrapUp(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, Config.SwitchConfig config, PhoneAction.IMsgs msgs) :
            base(itemid, logicalGroup, statemachine, config, msgs)
        {
            // The state machine keeps this button alive while subscribed.
            NewStateMachine.PropertyChanged += OnStateMachinePropertyChanged;
            CheckedChanged += EndWrapUp_CheckedChanged;
            // Sets the initial enabled state before any change event arrives.
            SetButton();
        }

        /// <summary>
        /// The OnStateMachinePropertyChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="PropertyChangedEventArgs"/>.</param>
        private void OnStateMachinePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyName must not be null, or Equals throws.
            if (e.PropertyName.Equals("CanSkipWrapup"))
            {
                SetButton();
            }
        }

        /// <summary>
        /// The SetButton.
        /// </summary>
        private void SetButton()
        {
            // Enabled exactly when the state machine reports CanSkipWrapup.
            Enabled = NewStateMachine.CanSkipWrapup;
        }

        /// <summary>
        /// The EndWrapUp_CheckedChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="System.EventArgs"/>.</param>
        private void EndWrapUp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Checked)
            {
                // Skipping runs on a worker thread; errors surface through the async void method.
                SkipWrapUpAsync();
                // Disabled until CanSkipWrapup is raised again, to prevent repeated skips.
                Enabled = false;
                // Resetting Checked turns the toggle into a one-shot push button.
                Checked = false;
            }
        }

        /// <summary>
        /// The SkipWrapUpAsync.
        /// </summary>
        private async void SkipWrapUpAsync()
        {
            // Keeps the UI thread free while wrap-up is skipped.
            await Task.Factory.StartNew(() => NewStateMachine.SkipWrapUp());
        }

        /// <summary>
        /// The GetButtonBitmaps.
        /// </summary>
        /// <param name="endabledbackground">The endabledbackground<see cref="System.Drawing.Bitmap"/>.</param>
        /// <param name="enabledbackgroundmouseover">The enabledbackgroundmouseover<see cref="System.Drawing.Bitmap"/>.</param>
        /// <param name="enabledbackgroundmouseclicked">The enabledbackgroundmouseclicked<see cref="System.Drawing.Bitmap"/>.</param>
        /// <param name="disabledimage">The disabledimage<see cref="System.Drawing.Bitmap"/>.</param>
        /// <param name="endabledimage">The endabledimage<see cref="System.Drawing.Bitmap"/>.</param>
        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_red;
            enabledbackgroundmouseover = Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_red_mouseover;
            enabledbackgroundmouseclicked = Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_red_press;

            disabledimage = Brivevan.Cs.Plugins.Switch.Properties.Resources.image_end_disabled;
            endabledimage = Brivevan.Cs.Plugins.Switch.Properties.Resources.image_end_enabled;
        }
    }
}
