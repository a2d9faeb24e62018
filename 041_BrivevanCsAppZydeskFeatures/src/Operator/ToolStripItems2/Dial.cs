/*
 * Toolbar action that dials the address supplied by the target handler. IsEnabled refreshes the
 * tooltip and then decides availability through CanUse, which the tooltip logic and the click
 * handler also use. The tooltip names the user behind the operator column's last selected office
 * phone, while the number actually dialled comes from the target handler. A click checks the item,
 * the handler dials once and then clears Checked, so the item behaves as a push button rather than
 * a toggle.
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
    class Dial : PhoneAction {
        /// <summary>
        /// Prefix of the tooltip shown when a user is resolved; with the default and a user whose
        /// display name is "Reception", the tooltip reads "Dial Reception".
        /// </summary>
        private string dialToTooltip = "Dial";
        public string DialToTooltip { set { dialToTooltip = value; } }

        protected override bool HideOnDisabled {
            get {
                return false;
            }
        }

        public Dial(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView incommingview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, 
            PhoneActionTargetHandler targethandler, string name, bool setShortcut)
            : base(itemid, logicalGroup, callcenter, incommingview, operatorcolumn, config, targethandler) {

            Text = name;

            var b = Properties.Resources.phonehold1;
            b.MakeTransparent(Color.White);
            Image = b;

            // When setShortcut is false the item gets no keyboard shortcut from the configuration.
            if (setShortcut) {
                KeyShortcut = config.Shortcuts.Dialuser;
            }

            CheckedChanged += Dial_CheckedChanged;
        }

        private void UpdateTooltip() {
            // Starts empty, so a missing column, no selection or an unresolvable DN all make the
            // tooltip fall back to the item Text.
            CallCenterUser user = CallCenterUser.Empty;
            if (OperatorColumn != null) {
                if (OperatorColumn.LastSelected != null) {
					OfficePhone officePhone = OperatorColumn.LastSelected;
					if (officePhone != null) {
						CallCenter.SolveFromDn(officePhone.Dn, out user);
					}
                }
            }
            if (!user.IsEmpty && CanUse())
                ChangeToolTip(dialToTooltip + " " + user.Base.DisplayName);
            else
                ChangeToolTip(Text);
        }

        /// <summary>
        /// Only user selection and target changes concern this action; call-center invalidation is
        /// not among the reasons it accepts.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value) {
            return
                value == SetEnabledInvalidte.UserSelectedChanged ||
                value == SetEnabledInvalidte.TargetChanged;
        }

        protected override bool IsEnabled() {
            UpdateTooltip();
            return CanUse();
        }

        /// <summary>
        /// True only when dialing is allowed, the target handler yields an address and that address
        /// is not the own terminal's phone number, so the operator cannot dial their own line. Any
        /// exception from the call center or the handler counts as unavailable.
        /// </summary>
        private bool CanUse() {
            try {
                if (CallCenter.CanDial()) {
                    // Only addr is used; the other out values are discarded, and the initial
                    // values are overwritten by the out call anyway.
                    string addr = "", x1 = "", x2 = "", x4 = null;
                    Brivevan.Cs.Lib.Data.Device.TargetDeviceType x3 = Lib.Data.Device.TargetDeviceType.OfficePhone;
                    return Targethandler.GetTarget(out addr, out x1, out x2, out x3, out x4, true) && (!CallCenter.OwnTerminal.PhoneNumber.Equals(addr));
                }
                return false;
			} catch {
                return false;
            }
        }

        private void Dial_CheckedChanged(object sender, EventArgs e) {
            if (Checked) {
                if (CanUse()) {
                    string addr = "", x1 = "", x2 = "", x4 = null;
                    Brivevan.Cs.Lib.Data.Device.TargetDeviceType x3 = Lib.Data.Device.TargetDeviceType.OfficePhone;
                    if (Targethandler.GetTarget(out addr, out x1, out x2, out x3, out x4, true)) {
                        CallCenter.Dial(addr);
                    }
                }

                // Cleared whether or not a call was placed; a re-raised CheckedChanged then sees
                // Checked false and does nothing.
                Checked = false;
			}
        }

    }
}
