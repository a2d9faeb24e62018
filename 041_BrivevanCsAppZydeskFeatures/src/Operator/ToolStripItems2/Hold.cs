/*
 * Puts a call on hold from a toolbar button that acts as a push button. The button is enabled only
 * while the call center is observed, the first selected call is connected and the call center
 * reports that holding is possible. Pressing it checks that state again, holds either the selected
 * call or uses the parameterless hold, and then unchecks itself.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Data;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2
{
    class Hold : PhoneAction
    {
        private const string logId = "Hold";
        public Hold(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, string name, PhoneActionTargetHandler targethandler, bool setShortcut)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler)
        {

            Text = name;

            Bitmap img = Properties.Resources.phonehold;
            img.MakeTransparent(Color.White);

            Image = img;

            if (setShortcut)
            {
                KeyShortcut = config.Shortcuts.Hold;
            }
            CheckedChanged += new EventHandler(Hold_CheckedChanged);
        }

        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            return (value == SetEnabledInvalidte.CallcenterInvalidated || value == SetEnabledInvalidte.CallSelectedChanged);
        }

        protected override bool IsEnabled()
        {
            // Any exception raised while querying the call center or the view is logged and
            // treated as disabled.
            try
            {
                if (CallCenter != null && CallCenter.IsOberserved())
                {
                    if (IncommingView.SelectedAt(0) != null)
                    {
                        if (IncommingView.SelectedAt(0).UserPhoneState == UserPhoneState.Connected)
                        {
                            return CallCenter.CanHold();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "IsEnabled error: ", e);
            }
            return false;
        }

        private void Hold_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (IsEnabled())
                {
                    Phonecall pc = IncommingView.SelectedAt(0);

                    // When the unique-call check for the on-hold-inactive state passes, the
                    // parameterless hold is used instead of targeting the selected call.
                    if (HasUniqueCall(UserPhoneState.OnHoldInactive))
                    {
                        CallCenter.Hold();
                    }
                    else if (pc != null && pc.UserPhoneState == UserPhoneState.Connected)
                    {
                        CallCenter.Hold(pc);
                    }
                    else
                    {
                        CallCenter.Hold();
                    }
                }

                // Resetting Checked raises CheckedChanged again, but the Checked guard above makes
                // that second pass do nothing.
                Checked = false;
            }
        }
    }
}
