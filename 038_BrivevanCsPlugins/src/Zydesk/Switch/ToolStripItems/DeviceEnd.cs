/*
 * Toolbar action that ends the one selected call in the direct call view. Call and view changes
 * recompute whether a call qualifies. A press ends the call through the call handler and then
 * unchecks the button.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Switch.Properties;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class DeviceEnd : PhoneActionBase
    {
        private DirectCallHandler callhandler;
        private DirectCallView view;

		public DeviceEnd(string itemid, string logicalGroup, DirectCallHandler callhandler, DirectCallView view) : base(itemid, logicalGroup)
		{
			this.callhandler = callhandler;
            this.callhandler.CallsChanged += new EventHandler(callhandler_CallsChanged);

            this.view = view;
            this.view.CollectionChanged += new EventHandler(view_CollectionChanged);
            this.view.SelectionChanged += new EventHandler(view_SelectionChanged);

            CheckedChanged += new EventHandler(DeviceEnd_CheckedChanged);
            // Enabled is computed at once so that the initial state matches the current selection.
            SetEnabled();
        }

        void view_SelectionChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        void view_CollectionChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        void callhandler_CallsChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }


        private void SetEnabled()
        {
            bool e = !GetSelected().IsEmpty;
            Enabled = e;
        }

        private void DeviceEnd_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                DeviceCall device = GetSelected();
                if (!device.IsEmpty)
                {
                    callhandler.End(device);
                }
                // Unchecking makes the toggle act as a push button; the second CheckedChanged sees
                // false and returns.
                Checked = false;
            }
        }

        /// <summary>
        /// A call qualifies only when exactly one is selected: a Talking call always, and a Ringing
        /// call only when the target device handler can end incoming calls. Zero or several
        /// selected calls, or any other state, give DeviceCall.Empty, which disables the button.
        /// </summary>
        private DeviceCall GetSelected()
        {
            List<DeviceCall> selected = new List<DeviceCall>(view.Selected);

            if (selected.Count == 1)
            {
                if (selected[0].State == DeviceState.Talking)
                {
                    return selected[0];
                }
                if (callhandler.TargetDeviceHandler.CanEndIncoming)
                {
                    if (selected[0].State == DeviceState.Ringing)
                    {
                        return selected[0];
                    }
                }
            }
            return DeviceCall.Empty;
        }

        protected override void GetButtonBitmaps(out Bitmap endabledbackground, out Bitmap enabledbackgroundmouseover, out Bitmap enabledbackgroundmouseclicked, out Bitmap disabledimage, out Bitmap endabledimage)
        {
            endabledbackground = Resources.button_enabled_red;
            enabledbackgroundmouseover = Resources.button_enabled_red_mouseover;
            enabledbackgroundmouseclicked = Resources.button_enabled_red_press;
            disabledimage = Resources.image_end_disabled;
            endabledimage = Resources.image_end_enabled;
        }

    }
}
