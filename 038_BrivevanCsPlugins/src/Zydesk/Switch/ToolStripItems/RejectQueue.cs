/*
 * Toolbar button that asks the call manager to reject a whole queue picked in the queue view. It
 * is enabled only when exactly one queue is selected and that queue has a positive channel count.
 * This is re-checked on queue selection changes and whenever the channel view's row collection
 * changes. A press rejects the selected queue and then unchecks the button.
 */
using System;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    internal class RejectQueue : PhoneAction
    {
        private QueueView queueview;

        /// <summary>
        /// channelview is not stored. It is used only to subscribe to its collection change event.
        /// </summary>
        public RejectQueue(string itemid, string logicalGroup, ICallManager callmanager, IQueueManager queuemanager, IConnectionManager connectionmanager, Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig config, QueueView queueview, QueueChannelLinkView channelview, PhoneAction.IMsgs msgs)
            : base(itemid, logicalGroup, callmanager, queuemanager, connectionmanager, config, msgs)
        {
            this.queueview = queueview;
            this.queueview.SelectionChanged += new EventHandler(queueview_SelectionChanged);

            channelview.GridSource.CollectionChanged += new EventHandler(GridSource_CollectionChanged);
            
            this.CheckedChanged += new EventHandler(RejectQueue_CheckedChanged);

            SetEnabled();
        }

        void GridSource_CollectionChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void queueview_SelectionChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void SetEnabled()
        {
            this.Enabled = CanRejectQueue();
        }

        private void RejectQueue_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked == true && CanRejectQueue() == true)
            {
                // SelectedAt(0) is read again here rather than reused from CanRejectQueue, so the
                // null and Empty checks are repeated before Reject.
                SwitchQueue switchqueue = this.queueview.SelectedAt(0);
                if (switchqueue != null && switchqueue != SwitchQueue.Empty)
                {
                    CallManager.Reject(switchqueue);
                }
                else
                {
                    Log.LogWarningMiddleLevel("RejectQueue", "Reject error: could not solve switchqueue");
                }

                this.Checked = false;
            }
        }

        /// <summary>
        /// Examples: two queues selected gives false; one selected with QueueChannelsCount 0 gives
        /// false; one selected with 3 gives true.
        /// </summary>
        private bool CanRejectQueue()
        {
            if (this.queueview.SelectedCount == 1)
            {
                SwitchQueue switchqueue = this.queueview.SelectedAt(0);
                if (switchqueue != null && switchqueue != SwitchQueue.Empty)
                {
                    return switchqueue.QueueChannelsCount > 0;
                }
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
