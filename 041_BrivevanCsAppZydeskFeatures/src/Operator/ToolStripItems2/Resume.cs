/*
 * Toolbar action that resumes a held call. It is enabled when the call center is observed and the
 * first selected incoming call is on hold. Failures during that check are logged under logId and
 * disable the action. On a click, the handler chooses which call to resume in a fixed order of
 * preference and then clears Checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2 {
    class Resume : PhoneAction {
        /// <summary>
        /// Source tag for exception logging in IsEnabled.
        /// </summary>
        private const string logId = "Resume";

        public Resume(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, 
            string name, PhoneActionTargetHandler targethandler, bool setShortcut)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler) {
                Text = name;

            var b = Properties.Resources.phonehold;
            b.MakeTransparent(Color.White);
            Image = b;

            if (setShortcut) {
                KeyShortcut = config.Shortcuts.Resume;
            }

            CheckedChanged += Resume_CheckedChanged;
        }

        protected override bool SetEnabled(SetEnabledInvalidte value) {
            return
                value == SetEnabledInvalidte.CallcenterInvalidated ||
                value == SetEnabledInvalidte.CallSelectedChanged;
        }

        protected override bool IsEnabled() {
            try {
                if ((CallCenter != null) && (CallCenter.IsOberserved())) {
					// The selected call must exist before its state is checked; a missing
					// selection leaves the action disabled.
					if (IncommingView.SelectedAt(0) != null)
                        if (IncommingView.SelectedAt(0).UserPhoneState == UserPhoneState.Hold) {
                            return true;
                        }
                }
            } catch (Exception e) {
                // The exception is logged and the method then falls through to false.
                Log.LogExceptionLowLevel(logId, "IsEnabled error: ", e);
            }

            return false;
        }

        private void Resume_CheckedChanged(object sender, EventArgs e) {
            if (Checked) {
                if (IsEnabled()) {
					var call = IncommingView.SelectedAt(0);
                    // A call reported as unique in the Hold state takes precedence over the
                    // selection. Next comes the selected call if it is on hold. Otherwise the
                    // parameterless Resume leaves the choice to the call center.
                    if (HasUniqueCall(UserPhoneState.Hold)) {
                        call = GetUniqueCall(UserPhoneState.Hold);
                        CallCenter.Resume(call);
                    } else if ((call != null) && (call.UserPhoneState == UserPhoneState.Hold)) {
                        CallCenter.Resume(call);
                    } else {
                        CallCenter.Resume();
                    }
                }
                // Reset in every case so the next click triggers the action again.
                Checked = false;
            }
        }

    }
}
