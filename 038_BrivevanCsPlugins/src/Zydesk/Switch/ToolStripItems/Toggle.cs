/*
 * Toolbar button that calls the call manager's Toggle for the own user and is drawn with the hold
 * images. Its enabled state mirrors CallManager.CanToggle. It is refreshed on the own user's link
 * changes, on transfer changes of any user, and on channel changes in hold queues. A press runs
 * Toggle if it is still allowed, then unchecks the button.
 */
using System;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    internal class Toggle : PhoneAction
    {
        public Toggle(string itemid, string logicalGroup, ICallManager callmanager, IQueueManager queuemanager, IConnectionManager connectionmanager, Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig config, PhoneAction.IMsgs msgs)
            : base(itemid, logicalGroup, callmanager, queuemanager, connectionmanager, config, msgs)
        {
            CallManager.SwitchUserLinkChanged += new SwitchUserEventHandler(CallManager_SwitchUserLinkChanged);

            CallManager.SwitchUserTransfersChanged += new SwitchUserEventHandler(CallManager_SwitchUserTransfersChanged);

            QueueManager.SwitchQueueChannelsChanged += new SwitchQueueEventHandler(QueueManager_SwitchQueueChannelsChanged);

            this.CheckedChanged += new EventHandler(Toggle_CheckedChanged);

            SetEnabled();
        }

        /// <summary>
        /// Not filtered by user, unlike link changes, so any user's transfer change triggers a
        /// re-check.
        /// </summary>
        void CallManager_SwitchUserTransfersChanged(object sender, SwitchUserEventArgs e)
        {
            SetEnabled();
        }

        /// <summary>
        /// Only hold queues trigger a refresh. Channel changes in other queues are ignored.
        /// </summary>
        void QueueManager_SwitchQueueChannelsChanged(object sender, SwitchQueueEventArgs e)
        {
            if (e.SwitchQueue.IsHoldQueue == true)
            {
                SetEnabled();
            }
        }

        void QueueManager_SwitchChannelsChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        void CallManager_SwitchUserLinkChanged(object sender, SwitchUserEventArgs e)
        {
            if (e.SwitchUser.Equals(CallManager.OwnUser) == true)
            {
                SetEnabled();
            }
        }

        private void SetEnabled()
        {
            this.Enabled = CanToggle();
        }
        
        private void Toggle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked == true)
            {
                // CanToggle is asked again at press time. If it now fails, nothing is toggled and
                // the button is simply unchecked.
                if (CallManager.CanToggle(CallManager.OwnUser) == true)
                {
                    CallManager.Toggle(CallManager.OwnUser);
                }

                this.Checked = false;
            }
        }

        private bool CanToggle()
        {
            return CallManager.CanToggle(CallManager.OwnUser);
        }

        /// <summary>
        /// Black backgrounds with the hold icons for the enabled and disabled states.
        /// </summary>
        protected override void GetButtonBitmaps(out global::System.Drawing.Bitmap endabledbackground, out global::System.Drawing.Bitmap enabledbackgroundmouseover, out global::System.Drawing.Bitmap enabledbackgroundmouseclicked, out global::System.Drawing.Bitmap disabledimage, out global::System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.image_hold_disabled;
            endabledimage = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.image_hold_enabled;
        }
    }
}
