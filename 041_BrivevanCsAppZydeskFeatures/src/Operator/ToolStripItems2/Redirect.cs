/*
 * Toolbar action that redirects the selected alerting call to the address returned by the target
 * handler. CanUse gates both enablement and the click. The call center must be observed, the first
 * selected incoming call must be alerting and owned by the own user, and the target must differ
 * from both the own phone number and the caller. The tooltip names the user behind the operator
 * column's last selected office phone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2 {
    class Redirect : PhoneAction {
        /// <summary>
        /// Tooltip prefix; UpdateTooltip appends a space and the resolved display name.
        /// </summary>
        private string redirectToTooltip = "Redirect call to ";
        public string RedirectToTooltip {
            set { redirectToTooltip = value; }
        }

        public Redirect(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, 
            PhoneActionTargetHandler targethandler, string name, bool setShortcut)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler) {

            Text = name;

            var b = Properties.Resources.phoneredirect;
            b.MakeTransparent(Color.White);
            Image = b;

            if (setShortcut) {
                KeyShortcut = config.Shortcuts.Redirect;
            }

            CheckedChanged += Redirect_CheckedChanged;
        }

        private void UpdateTooltip() {
            // A missing column or selection leaves the target Empty, which shows the plain Text
            // tooltip.
            OfficePhone officePhone = OperatorColumn != null ? OperatorColumn.LastSelected : null;
            CallCenterUser target = CallCenterUser.Empty;
			if (officePhone != null) {
				CallCenter.SolveFromDn(officePhone.Dn, out target);
            }

            if ((CanUse()) && (!target.IsEmpty))
                ChangeToolTip(redirectToTooltip + " " + target.Base.DisplayName);
            else
                ChangeToolTip(Text);
        }

        /// <summary>
        /// Accepts every invalidation reason, because availability depends on call selection, call
        /// state, target and observation together.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value) {
            return true;
        }

        protected override bool IsEnabled() {
            UpdateTooltip();
            return CanUse();
        }

        private bool CanUse() {
            try {
                if ((CallCenter == null) || (!CallCenter.IsOberserved()))
                    return false;                

				// Only the first selected call is considered; with no selection it is null and the
				// action is unavailable.
				var call = IncommingView.SelectedAt(0);
				if ((call != null) &&
                    (call.UserPhoneState == UserPhoneState.Alerting) &&
                    (call.Owner.UserID.Equals(CallCenter.OwnCallCenterUser.UserID))) {
                    string addr = "", x1 = "", x2 = "", x4 = null;
                    Brivevan.Cs.Lib.Data.Device.TargetDeviceType x3 = Lib.Data.Device.TargetDeviceType.OfficePhone;
                    // Rejects a target equal to the own phone number or to the call's From
                    // address, so the call is never redirected back to the own terminal or to its
                    // caller.
                    return Targethandler.GetTarget(out addr, out x1, out x2, out x3, out x4, true) && (!addr.Equals(CallCenter.OwnTerminal.PhoneNumber)) && (!addr.Equals(call.From));
                }

                return false;
            } catch {
                // Any exception counts as unavailable.
                return false;
            }
        }

        private void Redirect_CheckedChanged(object sender, EventArgs e) {
            if (Checked) {
                // The gate is checked again at click time, because the selection and call state
                // may have changed since the last enablement check.
                if (CanUse()) {
                    string addr = "", x1 = "", x2 = "", x4;
                    Brivevan.Cs.Lib.Data.Device.TargetDeviceType x3 = Lib.Data.Device.TargetDeviceType.OfficePhone;
					// Reads the selection again; this is the call CanUse just accepted unless the
					// selection changed in between.
					var call = IncommingView.SelectedAt(0);
                    if (call != null)
                        if (Targethandler.GetTarget(out addr, out x1, out x2, out x3, out x4, true)) {
                            CallCenter.Redirect(call, addr);
                        }
                }

                Checked = false;
            }
        }

    }
}
