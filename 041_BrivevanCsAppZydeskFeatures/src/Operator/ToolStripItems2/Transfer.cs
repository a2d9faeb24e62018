/*
 * Toolbar action that connects a ringing call with a held call. IsEnabled requires an observed
 * call center, a unique ringing call and a held call. The held call is either the unique held call
 * or the first selected call if that call is in the Hold state. The click handler picks the two
 * calls by the same rules and transfers only when both were found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2 {
    class Transfer : PhoneAction {

        public Transfer(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, 
            string name, PhoneActionTargetHandler targethandler)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler) {

                Text = name;

            var b = Properties.Resources.phonetransfer;
            b.MakeTransparent(Color.White);
            Image = b;

            KeyShortcut = config.Shortcuts.Transfer;

            CheckedChanged += Transfer_CheckedChanged;
        }

        /// <summary>
        /// Accepts every invalidation reason, since the decision depends on the states of all calls
        /// and on the selection.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value) {
            return true;
        }

        protected override bool IsEnabled() {
            try {
                if ((CallCenter == null) || (!CallCenter.IsOberserved()))
                {
                    return false;
                }

                // Without a unique ringing call nothing can be transferred, even when calls are
                // held. If HasUniqueCall(Hold) is false but the selected call is held, the
                // selected call serves as the held side.
                if (HasUniqueCall(UserPhoneState.Ringing))
                {
                    if (HasUniqueCall(UserPhoneState.Hold))
                    {
                        return true;
                    }
                    else
                    {
                        if ((IncommingView.SelectedAt(0) != null) && IncommingView.SelectedAt(0).UserPhoneState == UserPhoneState.Hold)
                        {
                            return true;
                        }
                    }
                }

                return false;
            } catch {
                // Any exception counts as disabled.
                return false;
            }
        }

        private void Transfer_CheckedChanged(object sender, EventArgs e) {
            if (Checked) {
                if (IsEnabled()) {
					Phonecall uniquecallringing = null;
					Phonecall uniquecallhold = null;

                    // Fetched without its own HasUniqueCall check, because IsEnabled has just
                    // required a unique ringing call; the null check below covers a change in
                    // between.
                    uniquecallringing = GetUniqueCall(UserPhoneState.Ringing);
                    if (HasUniqueCall(UserPhoneState.Hold))
                    {
                        uniquecallhold = GetUniqueCall(UserPhoneState.Hold);
                    }
                    else if ((IncommingView.SelectedAt(0) != null) && IncommingView.SelectedAt(0).UserPhoneState == UserPhoneState.Hold)
                    {
                        // Falls back to the selected call, the same choice IsEnabled accepted.
                        uniquecallhold = IncommingView.SelectedAt(0);
                    }

					// Both sides must be present; otherwise the click only resets Checked.
					if ((uniquecallringing != null) && (uniquecallhold != null)) {
                        CallCenter.Transfer(uniquecallringing, uniquecallhold);
					}
                }
                Checked = false;
            }
        }

    }
}
