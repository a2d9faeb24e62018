/*
 * Toolbar button that asks the call manager to reject all calls, enabled while the queue channel
 * grid has at least one row. The check is redone each time the grid's collection changes. The
 * checked state serves as a one-shot press: the handler acts, then unchecks the button.
 */
using System;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    internal class RejectAll : PhoneAction
    {
        private QueueChannelLinkView queuechannellinkview;

        public RejectAll(string itemid, string logicalGroup, ICallManager callmanager, IQueueManager queuemanager, IConnectionManager connectionmanager, Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig config, QueueChannelLinkView queuechannellinkview, PhoneAction.IMsgs msgs)
            : base(itemid, logicalGroup, callmanager, queuemanager, connectionmanager, config, msgs)
        {
            this.queuechannellinkview = queuechannellinkview;
            this.queuechannellinkview.GridSource.CollectionChanged += new EventHandler(GridSource_CollectionChanged);

            this.CheckedChanged += new EventHandler(RejectChannel_CheckedChanged);

            SetEnabled();
        }

        void GridSource_CollectionChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void SetEnabled()
        {
            this.Enabled = CanRejectAll();
        }

        /// <summary>
        /// A press that cannot act still clears Checked. It logs a warning when the grid is empty.
        /// </summary>
        private void RejectChannel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked == true)
            {
                if (CanRejectAll() == true)
                {
                    CallManager.RejectAll();
                }
                else
                {
                    Log.LogWarningMiddleLevel("RedirectAll", "Redject all error: no channels to reject");
                }

                // Setting Checked to false re-enters this handler, which then does nothing because
                // Checked is false.
                this.Checked = false;
            }
        }

        /// <summary>
        /// Counts every row in the grid, selected or not. Zero rows disable the button.
        /// </summary>
        private bool CanRejectAll()
        {
            return this.queuechannellinkview.GridSource.Count > 0;
        }

        /// <summary>
        /// Red backgrounds and reject icons, the same set RejectChannel and RejectQueue use.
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
