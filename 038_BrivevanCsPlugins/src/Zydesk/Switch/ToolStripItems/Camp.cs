using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    /// <summary>
    /// Defines the <see cref="Camp" />.
    /// </summary>
    internal class Camp : PhoneAction
    {
        /// <summary>
        /// Defines the targethandler.
        /// </summary>
        private PhoneActionTargetHandler targethandler;

        /// <summary>
        /// Defines the retryColumns.
        /// </summary>
        List<string> retryColumns;

        /// <summary>
        /// Initializes a new instance of the <see cref="Camp"/> class.
        /// </summary>
        /// <param name="itemid">The itemid<see cref="string"/>.</param>
        /// <param name="logicalGroup">The logicalGroup<see cref="string"/>.</param>
        /// <param name="statemachine">The statemachine<see cref="StateMachine.StateMachine"/>.</param>
        /// <param name="config">The config<see cref="Config.SwitchConfig"/>.</param>
        /// <param name="targethandler">The targethandler<see cref="PhoneActionTargetHandler"/>.</param>
        /// <param name="msgs">The msgs<see cref="PhoneAction.IMsgs"/>.</param>
        /// <param name="retryColumns">The retryColumns<see cref="List{string}"/>.</param>
        public Camp(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, Config.SwitchConfig config, PhoneActionTargetHandler targethandler, PhoneAction.IMsgs msgs, List<string> retryColumns) :
            base(itemid, logicalGroup, statemachine, config, msgs)
        {
            this.targethandler = targethandler;
            this.retryColumns = retryColumns;
            // The handler stays subscribed to the state machine for the lifetime of that machine.
            statemachine.PropertyChanged += OnStateMachinePropertyChanged;
            CheckedChanged += Camp_CheckedChanged;
            // Sets the initial enabled state, as no CanCamp change has been raised yet.
            SetButton();
        }

        /// <summary>
        /// The OnStateMachinePropertyChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="PropertyChangedEventArgs"/>.</param>
        private void OnStateMachinePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CanCamp")
            {
                SetButton();
            }
        }

        /// <summary>
        /// The SetButton.
        /// </summary>
        private void SetButton()
        {
            // The button is enabled exactly when the state machine reports CanCamp.
            Enabled = NewStateMachine.CanCamp;
        }

        /// <summary>
        /// The Camp_CheckedChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="System.EventArgs"/>.</param>
        private void Camp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Checked)
            {
                // Camping runs on a worker thread; a failure there surfaces through the async void
                // method, not here.
                CampAsync();
                // Disabled at once to block further clicks until the state machine raises CanCamp
                // again.
                Enabled = false;
                // Unchecking makes the button act as a push button; this re-enters the handler,
                // where Checked is false.
                Checked = false;
            }
        }

        /// <summary>
        /// The CampAsync.
        /// </summary>
        public async void CampAsync()
        {
            // Runs Camp off the UI thread so the toolbar stays responsive while it works.
            await Task.Factory.StartNew(() => NewStateMachine.Camp());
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

            disabledimage = Brivevan.Cs.Plugins.Switch.Properties.Resources.image_camp_disabled;
            endabledimage = Brivevan.Cs.Plugins.Switch.Properties.Resources.image_camp_enabled;
        }
    }
}
