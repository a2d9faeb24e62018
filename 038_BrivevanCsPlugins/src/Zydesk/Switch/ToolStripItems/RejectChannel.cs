/*
 * Toolbar button that rejects one call channel, taken from the queue channel view or from the own
 * user's incoming transfer. CanRejectChannel decides both the enabled state and whether a press
 * acts. It is re-run on selection changes and on link or transfer changes for the own user. A
 * press checks the button, the handler picks the channel and calls Reject, and the button is then
 * unchecked.
 */
using System;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    internal class RejectChannel : PhoneAction
    {
        private QueueChannelLinkView queuechannellinkview;

        public RejectChannel(string itemid, string logicalGroup, ICallManager callmanager, IQueueManager queuemanager, IConnectionManager connectionmanager, Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig config, QueueChannelLinkView queuechannellinkview, PhoneAction.IMsgs msgs)
            : base(itemid, logicalGroup, callmanager, queuemanager, connectionmanager, config, msgs)
        {
            this.queuechannellinkview = queuechannellinkview;
            this.queuechannellinkview.SelectionChanged += new EventHandler(queuechannellinkview_SelectionChanged);

            CallManager.SwitchUserLinkChanged += new SwitchUserEventHandler(CallManager_SwitchUserLinkChanged);
            CallManager.SwitchUserTransfersChanged += new SwitchUserEventHandler(CallManager_SwitchUserTransfersChanged);

            this.CheckedChanged += new EventHandler(RejectChannel_CheckedChanged);

            SetEnabled();
        }

        private void queuechannellinkview_SelectionChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        /// <summary>
        /// Only the own user's transfers matter, since the incoming transfer channel is read from
        /// OwnUser.
        /// </summary>
        void CallManager_SwitchUserTransfersChanged(object sender, SwitchUserEventArgs e)
        {
            if (e.SwitchUser.Equals(CallManager.OwnUser) == true)
            {
                SetEnabled();
            }
        }

        void CallManager_SwitchUserLinkChanged(object sender, SwitchUserEventArgs e)
        {
            if (e.SwitchUser.Equals(CallManager.OwnUser) == true)
            {
                SetEnabled();
            }
        }

        private void dialnumber_TextChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void targethandler_TargetChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void SetEnabled()
        {
            this.Enabled = CanRejectChannel();
        }

        private void RejectChannel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked == true && CanRejectChannel() == true)
            {
                // The sources are tried in this order: a single selected row first, then a grid of
                // exactly one row, then the incoming transfer channel. For example, with no
                // selection and one grid row, that row is rejected even if a transfer is waiting.
                SwitchChannel switchchannel = SwitchChannel.Empty;
                if (this.queuechannellinkview.SelectedCount == 1)
                {
                    switchchannel = this.queuechannellinkview.SelectedAt(0).SwitchChannel;
                }
                else if (this.queuechannellinkview.GridSource.Count == 1)
                {
                    switchchannel = this.queuechannellinkview.GridSource.FromIndex(0).SwitchChannel;
                }
                else if (CallManager.OwnUser.HasIncommingTransferChannel == true)
                {
                    switchchannel = CallManager.OwnUser.IncommingTransferChannel;
                }
                else
                {
                    Log.LogWarningMiddleLevel("RejectChannel", "Redject error: could not solve switchchannel");
                }

                // Reject is not called when none of the three sources gave a channel.
                if (switchchannel != SwitchChannel.Empty)
                {
                    CallManager.Reject(switchchannel);
                }

                // Unchecking re-enters this handler, and the Checked test stops it from acting
                // twice.
                this.Checked = false;
            }
        }

        /// <summary>
        /// Unlike Redirect, this needs no destination: any one of the three channel sources is
        /// enough. With three grid rows, none selected and no transfer, the button is disabled.
        /// </summary>
        private bool CanRejectChannel()
        {
            if (CallManager.OwnUser.HasIncommingTransferChannel == true || this.queuechannellinkview.SelectedCount == 1 || this.queuechannellinkview.GridSource.Count == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Red backgrounds with the reject icons.
        /// </summary>
        protected override void GetButtonBitmaps(out global::System.Drawing.Bitmap endabledbackground, out global::System.Drawing.Bitmap enabledbackgroundmouseover, out global::System.Drawing.Bitmap enabledbackgroundmouseclicked, out global::System.Drawing.Bitmap disabledimage, out global::System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_red;
            enabledbackgroundmouseover = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_red_mouseover;
            enabledbackgroundmouseclicked = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_red_press;
            disabledimage = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.image_reject_disabled;
            endabledimage = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.image_reject_enabled;
        }
    }
}
