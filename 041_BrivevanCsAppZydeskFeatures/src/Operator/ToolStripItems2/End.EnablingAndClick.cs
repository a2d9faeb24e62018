/*
 * Decides whether End can be used and, when its button is checked, ends the first selected call or
 * else the own line's call.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2
{
    /// <summary>
    /// The enabling and click handling of End: the first selected call, or else the own line's
    /// call, is ended.
    /// </summary>
    partial class End
    {
        private const string logId = "End";

        protected override bool IsEnabled()
        {
            try
            {
                if (CallCenter != null && CallCenter.IsOberserved())
                {
                    // Without a calls view the second condition always holds; with one, either a
                    // call must be selected or the own terminal must have calls.
                    return CallCenter.CanEnd() && (IncommingView == null || IncommingView.SelectedAt(0) != null || CallCenter.OwnTerminal?.PhoneCallsCount > 0);
                }
            }
            catch (Exception e)
            {
                // Any error while checking is logged and End counts as disabled.
                Log.LogExceptionLowLevel(logId, "IsEnabled error: ", e);
            }
            return false;
        }

        private void End_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (IsEnabled())
                {
                    // With no call selected or no view, End() without a call ends the own line's
                    // call.
                    Phonecall pc = IncommingView?.SelectedAt(0);
                    if (pc != null)
                        CallCenter.End(pc);
                    else
                        CallCenter.End();
                }
                // One-shot button, like Hold.
                Checked = false;
            }
        }
    }
}
