/*
 * Toolbar action that dials the number typed in the dial box from the own user's line. It is
 * enabled whenever a call, view collection or selection change finds text in the box. A press is
 * handled through CheckedChanged: the text is checked with IsNumber, dialled through the state
 * machine's call manager and the box is cleared, and then the button is unchecked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.Lib.Application;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.Plugins.Switch.Properties;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class DeviceDial : PhoneActionBase
    {
        private const string logId = "DeviceDial";

        private DirectCallHandler callhandler;
        private DirectCallView view;
        private IStateMachine statemachine;
        private PhoneActionTargetHandler targethandler;
        private NumPadFocusToolStripTextBox dialnumber;

        public DeviceDial(string itemid, string logicalGroup, NumPadFocusToolStripTextBox dialnumber, DirectCallHandler callhandler, PhoneActionTargetHandler targethandler, IStateMachine statemachine, DirectCallView view)
            : base(itemid, logicalGroup)
        {
            this.callhandler = callhandler;
            this.callhandler.CallsChanged += new EventHandler(callhandler_CallsChanged);

            this.view = view;
            this.view.CollectionChanged += new EventHandler(view_CollectionChanged);
            this.view.SelectionChanged += new EventHandler(view_SelectionChanged);

            this.statemachine = statemachine;

            this.targethandler = targethandler;
            this.dialnumber = dialnumber;

            CheckedChanged += new EventHandler(DeviceDial_CheckedChanged);
            // The button starts disabled; nothing enables it until one of the subscribed events
            // fires.
            Enabled = false;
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

        /// <summary>
        /// Any call or view change enables the button while the number box holds text, as the box's
        /// own text handler does.
        /// </summary>
        private void SetEnabled()
        {
            Enabled = dialnumber.Text.Length > 0;
        }

        private void DeviceDial_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                ICallManager callmanager = statemachine.CallManager;
                string number = dialnumber.Text;
                TargetDeviceType targetdevicetype = TargetDeviceType.Number;

                // Invalid text such as "12-34" is neither dialled nor cleared; the button is still
                // unchecked below.
                if (IsNumber(number))
                {
                    callmanager.Dial(callmanager.OwnUser, targetdevicetype, number, "", "", false);

                    dialnumber.SafeClearTextBox(false);
                }
                // Resetting Checked raises CheckedChanged again, which does nothing because
                // Checked is now false; this makes the toggle behave like a push button.
                Checked = false;
            }
        }

        /// <summary>
        /// Trims first, rejects empty text, allows one leading '+' and digits otherwise. For
        /// example, " +4712 " passes, "12+3" and "" fail, and a lone "+" passes. Char.IsDigit also
        /// accepts non-ASCII decimal digits.
        /// </summary>
        protected bool IsNumber(string s)
        {
            s = s.Trim();
            if (s.Length == 0)
                return false;
            for (int i = 0; i < s.Length; i++)
                if (i == 0 && s[i] == '+')
                    continue;
                else if (!Char.IsDigit(s[i]))
                    return false;
            return true;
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
