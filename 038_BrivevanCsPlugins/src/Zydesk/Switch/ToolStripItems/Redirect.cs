/*
 * Toolbar button that redirects a queued or transferred call to the number typed in a dial box or
 * to a target supplied by the target handler. Its enabled state comes from CanRedirect, which is
 * recomputed whenever the dial text, the queue channel selection, the chosen target, or the own
 * user's link or transfers change. Pressing the button checks it. The CheckedChanged handler then
 * picks the call channel, resolves the destination, asks the call manager to redirect, and
 * unchecks the button.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    internal class Redirect : PhoneAction
    {
        /// <summary>
        /// Source name used for this button's log messages.
        /// </summary>
        static string logId = "Redirect";
        private ToolStripTextBox dialnumber;
        private PhoneActionTargetHandler targethandler;
        private QueueChannelLinkView queuechannellinkview;

        public Redirect(string itemid, string logicalGroup, ICallManager callmanager, IQueueManager queuemanager, IConnectionManager connectionmanager, Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig config, PhoneActionTargetHandler targethandler, ToolStripTextBox dialnumber, Brivevan.Cs.Mod.Switch.QueueChannelLinkView queuechannellinkview, PhoneAction.IMsgs msgs)
            : base(itemid, logicalGroup, callmanager, queuemanager, connectionmanager, config, msgs)
        {
            this.dialnumber = dialnumber;

            this.dialnumber.TextChanged += new EventHandler(dialnumber_TextChanged);

            this.queuechannellinkview = queuechannellinkview;
            this.queuechannellinkview.SelectionChanged += new EventHandler(queuechannellinkview_SelectionChanged);
            
            this.targethandler = targethandler;
            this.targethandler.TargetChanged += new EventHandler(targethandler_TargetChanged);

            CallManager.SwitchUserLinkChanged += new SwitchUserEventHandler(CallManager_SwitchUserLinkChanged);
            CallManager.SwitchUserTransfersChanged += new SwitchUserEventHandler(CallManager_SwitchUserTransfersChanged);

            this.CheckedChanged += new EventHandler(Redirect_CheckedChanged);

            SetEnabled();
        }

        private void queuechannellinkview_SelectionChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        /// <summary>
        /// Events for other users are ignored, because only the own user's transfers decide whether
        /// there is a transfer channel to redirect.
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

        /// <summary>
        /// Every handler goes through this method, so the button is enabled exactly when
        /// CanRedirect holds.
        /// </summary>
        private void SetEnabled()
        {
            this.Enabled = CanRedirect();
        }

        /// <summary>
        /// Setting Checked back to false at the end raises this handler again, and the Checked test
        /// makes that second call do nothing.
        /// </summary>
        private void Redirect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked == true && CanRedirect() == true)
            {
                // The redirect call below uses only number and type. location and
                // tozylinkextension exist only to receive output from GetTarget.
                string number = this.dialnumber.Text.Trim(), location = "", tozylinkextension = "";
                Brivevan.Cs.Lib.Data.Device.TargetDeviceType type = Brivevan.Cs.Lib.Data.Device.TargetDeviceType.Redirect;

                // A plain number in the dial box wins. Only otherwise does the target handler fill
                // in number, location, extension and type through ref, and it may replace the
                // default Redirect type.
                if (IsNumber(number) == true || this.targethandler.GetTarget(ref number, ref location, ref tozylinkextension, ref type) == true)
                {
                    // Channels are tried in this order: the single selected row, else the only row
                    // in the queue grid, else the own user's incoming transfer. For example, with
                    // two of five rows selected and a transfer pending, the transfer channel is
                    // used.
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
                        Log.LogWarningMiddleLevel(logId, "Redirect error: could not solve switchchannel from queuewindow or incomming transfer channel");
                    }

                    // If no channel was found, the redirect is skipped and only the warning above
                    // is logged.
                    if (switchchannel.Equals(SwitchChannel.Empty) == false)
                    {
                        CallManager.Redirect(switchchannel, type, number);
                    }
                }
                else
                {
                    Log.LogWarningMiddleLevel(logId, "Redirect error: could not solve target from " + number);
                }

                this.Checked = false;
            }
        }

        /// <summary>
        /// True only when there is both a channel and a destination. A channel means an incoming
        /// transfer, exactly one selected row, or a grid with exactly one row. A destination means
        /// dial text accepted by IsNumber, or a target from the handler. With an empty grid, no
        /// transfer and a valid number, the result is false.
        /// </summary>
        private bool CanRedirect()
        {
            if ((CallManager.OwnUser.HasIncommingTransferChannel == true || this.queuechannellinkview.SelectedCount == 1 || this.queuechannellinkview.GridSource.Count == 1) && (IsNumber(this.dialnumber.Text) == true || this.targethandler.GetTarget() == true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hands the base class the black button backgrounds and the redirect icons for the enabled
        /// and disabled states.
        /// </summary>
        protected override void GetButtonBitmaps(out global::System.Drawing.Bitmap endabledbackground, out global::System.Drawing.Bitmap enabledbackgroundmouseover, out global::System.Drawing.Bitmap enabledbackgroundmouseclicked, out global::System.Drawing.Bitmap disabledimage, out global::System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.image_redirect_disabled;
            endabledimage = global::Brivevan.Cs.Plugins.Switch.Properties.Resources.image_redirect_enabled;
        }
    }
}
