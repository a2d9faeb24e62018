/*
 * Toolbar action that starts a dial from a list of every user the call center allows dialing to,
 * preselecting the user behind the operator column's last selected office phone. It is enabled
 * whenever the call center can dial, and exceptions count as disabled. The click handler repeats
 * that check before acting and always clears Checked afterwards, so the item works as a push
 * button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2 {
    class DialNumber : PhoneAction {
        protected override bool HideOnDisabled {
            get {
                return false;
            }
        }

        public DialNumber(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, 
            string name, PhoneActionTargetHandler targethandler, bool setShortcut)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler) {
                Text = name;

            var b = Properties.Resources.phonehold1;
            // The parameterless overload uses the default transparent colour instead of the white
            // used by the other actions.
            b.MakeTransparent();
            Image = b;

            if (setShortcut) {
                KeyShortcut = config.Shortcuts.Dialnumber;
            }

            CheckedChanged += DialNumber_CheckedChanged;
        }

        /// <summary>
        /// Accepts call-center invalidation and selection changes, since the preselected user
        /// depends on the selection.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value) {
            return
                value == SetEnabledInvalidte.CallcenterInvalidated ||
                value == SetEnabledInvalidte.UserSelectedChanged;
        }

        protected override bool IsEnabled() {
            try {
                return CallCenter.CanDial();
			} catch {
                return false;
            }
        }

        private void DialNumber_CheckedChanged(object sender, EventArgs e) {
            if (Checked) {
                if (IsEnabled()) {
					// Stays Empty when nothing is selected or the DN does not resolve, and is
					// passed on unchanged in that case.
					CallCenterUser target = CallCenterUser.Empty;
                    if (OperatorColumn.LastSelected != null) {
						OfficePhone officePhone = OperatorColumn.LastSelected;
						if (officePhone != null)
							CallCenter.SolveFromDn(officePhone.Dn, out target);
                    }

                    // Filters AllUsersCollection through CanDialTo, so only users that can be
                    // dialled are offered.
                    List<CallCenterUser> users = new List<CallCenterUser>();
                    foreach (CallCenterUser user in CallCenter.AllUsersCollection)
                        if (CallCenter.CanDialTo(user))
                            users.Add(user);

                    CallCenter.Dial(users, target, true);
                }
                // Reset in every case so the next click triggers the action again.
                Checked = false;
            }
        }

    }
}
