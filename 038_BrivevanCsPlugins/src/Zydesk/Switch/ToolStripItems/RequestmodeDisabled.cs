/*
 * Toggle button kept in step with the connection manager's RequestModeDisabled flag in both
 * directions. User checks write the flag, and the manager's change event writes Checked back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.Plugins.Switch.Properties;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class RequestmodeDisabled : PhoneAction
    {
        public RequestmodeDisabled(
            string itemid,
            string logicalGroup,
            ICallManager callmanager,
            IQueueManager queuemanager,
            IConnectionManager connectionmanager,
            SwitchConfig config,
            IMsgs msgs)
            : base(
                itemid,
                logicalGroup,
                callmanager,
                queuemanager,
                connectionmanager,
                config,
                msgs)
        {
            ConnectionManager.RequestModeDisabledChanged += new EventHandler(ConnectionManager_DisableRequestModeChanged);
            CheckedChanged += new EventHandler(RequestmodeDisabled_CheckedChanged);
            SetEnabled();
        }

        private void RequestmodeDisabled_CheckedChanged(object sender, EventArgs e)
        {
            // The inequality guards stop the two handlers from bouncing. Writing Checked from the
            // manager raises CheckedChanged, which then finds both values equal and returns, and
            // the same holds in the other direction.
            if (ConnectionManager.RequestModeDisabled != Checked)
            {
                ConnectionManager.RequestModeDisabled = Checked;
            }
        }

        private void ConnectionManager_DisableRequestModeChanged(object sender, EventArgs e)
        {
            if (Checked != ConnectionManager.RequestModeDisabled)
            {
                Checked = ConnectionManager.RequestModeDisabled;
            }
        }

        /// <summary>
        /// The button is always enabled, whatever the connection state.
        /// </summary>
        private void SetEnabled()
        {
            Enabled = true;
        }

        protected override void GetButtonBitmaps(out Bitmap endabledbackground, out Bitmap enabledbackgroundmouseover, out Bitmap enabledbackgroundmouseclicked, out Bitmap disabledimage, out Bitmap endabledimage)
        {
            endabledbackground = Resources.button_enabled_black;
            enabledbackgroundmouseover = Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Resources.button_enabled_black_press;
            // The disabled and enabled images are the hold images.
            disabledimage = Resources.image_hold_disabled;
            endabledimage = Resources.image_hold_enabled;
        }
    }
}
