/*
 * Toolbar action that picks up the one selected ringing call in the direct call view through the
 * call handler. Call, view and switch user state changes all run the check again. A press is
 * handled in CheckedChanged, which picks the call and unchecks the button.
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
    class DevicePick : PhoneActionBase
    {
        private DirectCallHandler callhandler;
        private DirectCallView view;
        private IStateMachine statemachine;

		public DevicePick(string itemid, string logicalGroup, DirectCallHandler callhandler, DirectCallView view, IStateMachine statemachine) : base(itemid, logicalGroup)
		{
			this.callhandler = callhandler;
            this.callhandler.CallsChanged += new EventHandler(callhandler_CallsChanged);

            this.statemachine = statemachine;
            // Besides the call and view events below, state changes of the switch user also
            // re-evaluate the button.
            statemachine.SwitchUserStateProvider.StateChanged += new EventHandler(SwitchUserStateProvider_StateChanged);

            this.view = view;
            this.view.CollectionChanged += new EventHandler(view_CollectionChanged);
            this.view.SelectionChanged += new EventHandler(view_SelectionChanged);

            CheckedChanged += new EventHandler(DevicePick_CheckedChanged);
            SetEnabled();
        }

        void SwitchUserStateProvider_StateChanged(object sender, EventArgs e)
        {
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
            bool e = !GetRinging().IsEmpty;
            Enabled = e;
        }

        /// <summary>
        /// A press reads the selection again instead of relying on the enabled state, so a call
        /// that stopped ringing in between is not picked. Checked is reset so the item acts as a
        /// push button.
        /// </summary>
        private void DevicePick_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                DeviceCall device = GetRinging();
                if (!device.IsEmpty)
                {
                    callhandler.Pick(device);
                }
                Checked = false;
            }
        }

        /// <summary>
        /// The selection is copied into a list so it can be counted. Only exactly one selected call
        /// in state Ringing qualifies; for example, two selected ringing calls or one talking call
        /// give DeviceCall.Empty and a disabled button.
        /// </summary>
        private DeviceCall GetRinging()
        {
            List<DeviceCall> selected = new List<DeviceCall>(view.Selected);

            if (selected.Count == 1)
            {
                if (selected[0].State == DeviceState.Ringing)
                {
                    return selected[0];
                }
            }
            return DeviceCall.Empty;
        }

        protected override void GetButtonBitmaps(out Bitmap endabledbackground, out Bitmap enabledbackgroundmouseover, out Bitmap enabledbackgroundmouseclicked, out Bitmap disabledimage, out Bitmap endabledimage)
        {
            endabledbackground = Resources.button_enabled_black;
            enabledbackgroundmouseover = Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Resources.button_enabled_black_press;
            disabledimage = Resources.image_pick_disabled;
            endabledimage = Resources.image_pick_enabled;

        }

    }
}
