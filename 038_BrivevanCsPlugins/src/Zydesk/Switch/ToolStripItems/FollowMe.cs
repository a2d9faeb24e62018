using System.ComponentModel;
using System.Threading.Tasks;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    /// <summary>
    /// Defines the <see cref="FollowMe" />.
    /// </summary>
    internal class FollowMe : PhoneAction
    {
        /// <summary>
        /// Defines the config.
        /// </summary>
        private Config.SwitchConfig config;

        /// <summary>
        /// Defines the return_to_normal_mode.
        /// </summary>
        string return_to_normal_mode = "Return to normal mode";

        /// <summary>
        /// Initializes a new instance of the <see cref="FollowMe"/> class.
        /// </summary>
        /// <param name="itemid">The itemid<see cref="string"/>.</param>
        /// <param name="logicalGroup">The logicalGroup<see cref="string"/>.</param>
        /// <param name="statemachine">The statemachine<see cref="StateMachine.StateMachine"/>.</param>
        /// <param name="config">The config<see cref="Config.SwitchConfig"/>.</param>
        /// <param name="return_to_normal_mode">The return_to_normal_mode<see cref="string"/>.</param>
        /// <param name="msgs">The msgs<see cref="PhoneAction.IMsgs"/>.</param>
        public FollowMe(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, Config.SwitchConfig config, string return_to_normal_mode, PhoneAction.IMsgs msgs) :
            base(itemid, logicalGroup, statemachine, config, msgs)
        {
            // Replaces the built-in English default with the text passed in.
            this.return_to_normal_mode = return_to_normal_mode;
            this.config = config;
            // The state machine keeps this button alive while subscribed.
            CheckedChanged += FollowMe_CheckedChanged;
            NewStateMachine.PropertyChanged += OnStateMachinePropertyChanged;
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
            if (e.PropertyName == "CanEnterFollowMe")
            {
                SetButton();
            }
        }

        /// <summary>
        /// The SetButton.
        /// </summary>
        private void SetButton()
        {
            // Enabled exactly when the state machine reports CanEnterFollowMe.
            Enabled = NewStateMachine.CanEnterFollowMe;
        }

        /// <summary>
        /// The FollowMe_CheckedChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="System.EventArgs"/>.</param>
        private void FollowMe_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Checked)
            {
                EnterFollowMeAsync();
                // Disabled until CanEnterFollowMe is raised again.
                Enabled = false;
                // Resetting Checked turns the toggle into a one-shot push button.
                Checked = false;
            }
        }

        /// <summary>
        /// The EnterFollowMeAsync.
        /// </summary>
        private async void EnterFollowMeAsync()
        {
            // Runs on the calling UI thread before the first await, so the agent is marked not
            // available before follow-me starts.
            NewStateMachine.SetState(Agent.WorkState.notavailable, "");
            // A configured extension is passed on; an empty or null one uses the overload without
            // an extension.
            if (!string.IsNullOrEmpty(config.FollowMe.Extension))
            {
                await Task.Factory.StartNew(() => NewStateMachine.EnterFollowMe(config.FollowMe.Extension));
            }
            else
            {
                await Task.Factory.StartNew(() => NewStateMachine.EnterFollowMe());
            }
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
            endabledbackground = Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black_press;

            disabledimage = Brivevan.Cs.Plugins.Switch.Properties.Resources.image_dial_disabled;
            endabledimage = Brivevan.Cs.Plugins.Switch.Properties.Resources.image_dial_enabled;
        }
    }
}
