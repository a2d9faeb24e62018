/*
 * Toolbar action that shows a separate DTMF form and keeps that form's buttons enabled exactly
 * when the action itself is enabled. Availability requires an observed call center that allows
 * DTMF, and it is evaluated for call selection changes and call-center invalidation.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2 {
    class Dtmf : PhoneAction {
        private App.Zydesk.Features.Operator.Dtmf dtfmform;

        public Dtmf(string itemid, string logicalGroup, CallCenter callcenter, Mod.Operator.IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, 
            App.Zydesk.Features.Operator.Dtmf dtfmform, string name, PhoneActionTargetHandler targethandler)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler) {

            this.dtfmform = dtfmform;
            Text = name;

            CheckedChanged += Dtmf_CheckedChanged;
            EnabledChanged += Dtmf_EnabledChanged;
        }

        /// <summary>
        /// Mirrors every Enabled change into the form, so its buttons follow this item's
        /// availability.
        /// </summary>
        void Dtmf_EnabledChanged(object sender, EventArgs e) {
            dtfmform.ButtonsEnabled = Enabled;
        }

        protected override bool SetEnabled(SetEnabledInvalidte value) {
            return
                value == SetEnabledInvalidte.CallSelectedChanged ||
                value == SetEnabledInvalidte.CallcenterInvalidated;
        }

        protected override bool IsEnabled() {
            try {
                return
                    (CallCenter.IsOberserved()) &&
                    (CallCenter.CanDtmf());
            } catch {
                // Any exception from the call center disables the action and, through
                // EnabledChanged, the form's buttons as well.
                return false;
            }
        }

        private void Dtmf_CheckedChanged(object sender, EventArgs e) {
            if (Checked) {
                dtfmform.Show();
                // Cleared right after showing the form so the next click shows it again.
                Checked = false;
            }
        }

    }
}
