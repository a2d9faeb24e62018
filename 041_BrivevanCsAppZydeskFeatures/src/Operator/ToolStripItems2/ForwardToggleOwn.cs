/*
 * Toolbar toggle for the operator's own call forwarding. When the own terminal already has
 * forwards, a click cancels them; otherwise the operator picks a target in a ForwardTargetBrowser
 * and the forward is set. The tooltip follows the same split and switches between the cancel and
 * forward texts according to ForwardCount. Availability only requires an observed call center. The
 * click handler moves itself onto the main form's thread before it touches the call center or
 * opens the browser.
 */
using System;
using System.Collections.Generic;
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
    public class ForwardToggleOwn : PhoneAction {
        /// <summary>
        /// The cancel text applies while ForwardCount is above zero; the forward text is used only
        /// when a selected office phone resolves to a user, otherwise the item Text is shown.
        /// </summary>
        private string tooltipForwardOwn = "Forward own";
        public string TooltipForwardOwn { get { return tooltipForwardOwn; } set { tooltipForwardOwn = value; } }
        private string tooltipCancelForward = "Cancel forward";
        public string TooltipCancelForward { get { return tooltipCancelForward; } set { tooltipCancelForward = value; } }

        /// <summary>
        /// Handed to the browser together with the call center's ring-splash capability.
        /// </summary>
        private bool canForwardPermanent;
        private LanguageConfig langconf;
        private ZydeskForm mainform;
        private UserProvider userProvider;

        public ForwardToggleOwn(string itemid, string logicalGroup, CallCenter callcenter, OperatorLineStateColumn operatorcolumn, OperatorConfig config, LanguageConfig langconf, bool canForwardPermanent, ZydeskForm mainform, 
            string name, PhoneActionTargetHandler targethandler, UserProvider userProvider)
            : base(itemid, logicalGroup, callcenter, operatorcolumn, config, targethandler) {

            Text = name;
            this.canForwardPermanent = canForwardPermanent;
            this.langconf = langconf;
            this.mainform = mainform;
            this.userProvider = userProvider;

            KeyShortcut = config.Shortcuts.ToggleOwnForward;

            CheckedChanged += ForwardToggleOwn_CheckedChanged;
        }

        private void UpdateTooltip() {
            // Without an own terminal the previous tooltip is left as it is.
            if (CallCenter.OwnTerminal == null)
                return;

            if (CallCenter.OwnTerminal.ForwardCount > 0) {
                ChangeToolTip(tooltipCancelForward);
            } else {
                // A missing operator column is treated the same as having no selection.
                OfficePhone officePhone = (OperatorColumn != null) ? OperatorColumn.LastSelected : null;
                CallCenterUser target = CallCenterUser.Empty;
                // The DN is resolved only while the action is usable, so an unobserved call center
                // shows the plain Text tooltip.
                if ((officePhone != null) && (CanUse())) {
                    CallCenter.SolveFromDn(officePhone.Dn, out target);
                }

                if (!target.IsEmpty)
                    ChangeToolTip(tooltipForwardOwn);
                else
                    ChangeToolTip(Text);
            }
        }

        protected override bool SetEnabled(SetEnabledInvalidte value) {
            return
                value == SetEnabledInvalidte.CallcenterInvalidated ||
                value == SetEnabledInvalidte.UserSelectedChanged;
        }

        /// <summary>
        /// The tooltip is refreshed as a side effect of every enablement check.
        /// </summary>
        protected override bool IsEnabled() {
            UpdateTooltip();
            return CanUse();
        }

        private bool CanUse() {
            try {
                return (CallCenter.IsOberserved());
            } catch {
                return false;
            }
        }

        private void ForwardToggleOwn_CheckedChanged(object sender, EventArgs e) {
            if (Checked) {
                // Off the UI thread, the handler posts itself with the same sender and arguments
                // and returns. The posted call reads Checked again, so if Checked was cleared in
                // the meantime it does nothing. Checked is reset only on the UI-thread path.
                if (mainform.InvokeRequired) {
                    mainform.BeginInvoke(new EventHandler(ForwardToggleOwn_CheckedChanged), new object[] { sender, e });
                } else {
                    if (CanUse()) {
                        // A forward count above zero means a forward is active, so the click
                        // cancels the own user's forward instead of setting a new one.
                        if (CallCenter.OwnTerminal.ForwardCount > 0) {
                            if (CallCenter.CanForwardCancel())
                                CallCenter.ForwardCancel(CallCenter.OwnTerminal.UserID);
                        } else {
                            if (CallCenter.CanForwardSet()) {
								// The selected user, or Empty, becomes the browser's preselected
								// target.
								CallCenterUser target = CallCenterUser.Empty;
                                if (OperatorColumn.LastSelected != null) {
									OfficePhone officePhone = OperatorColumn.LastSelected;
									if (officePhone != null)
										CallCenter.SolveFromDn(officePhone.Dn, out target);
                                }

                                List<CallCenterUser> users = new List<CallCenterUser>();
                                foreach (CallCenterUser user in CallCenter.ListeningCollection)
                                    if (CallCenter.IsOberserved(user.Base.Dn))
                                        users.Add(user);

                                var addressbook = new ForwardTargetBrowser(CallCenter, CallCenter.OwnCallCenterUser, target, canForwardPermanent, CallCenter.CanRingsplash, langconf, ToolTip, userProvider);
                                // The browser is given the main form as its owner.
                                addressbook.Owner = mainform;
                                var followme = addressbook.SelectTarget();
                                // A null or empty result means no target was chosen, and no
                                // forward is set.
                                if (!string.IsNullOrEmpty(followme)) {
                                    var isPermanent = addressbook.Permanent;

                                    // The permanent and ring-splash flags are read from the
                                    // browser's state after the selection.
                                    CallCenter.ForwardSet(CallCenter.OwnTerminal.UserID, followme, isPermanent, addressbook.Ringsplash);
                                }
                            }
                        }
                    }
                    Checked = false;
                }
            }
        }

    }
}
