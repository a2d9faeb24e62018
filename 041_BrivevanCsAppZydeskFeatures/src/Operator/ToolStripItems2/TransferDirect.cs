/*
 * Transfers the connected call directly to the target chosen in the operator view. The action is
 * enabled when the call center is observed and the unique-call check for the connected state
 * passes. The target handler must also yield a token that matches neither the own terminal's
 * number nor the caller's number. Each enable check also rewrites the tooltip to name the last
 * selected operator, when that operator resolves to a call-center user.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;


namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2
{
    class TransferDirect : PhoneAction
    {
        private const string logId = "TransferDirect";

        /// <summary>
        /// Write-only prefix for the tooltip; it defaults to "Transfer to" and is followed by a
        /// space and the resolved user's display name.
        /// </summary>
        public string TransferDirectToTooltip
        {
            set { transferDirectToTooltip = value; }
        }
        private string transferDirectToTooltip = "Transfer to";

        public TransferDirect(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, PhoneActionTargetHandler targethandler, string name, bool setShortcut)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler)
        {
            Text = name;
            Bitmap img = Properties.Resources.phonetransferdirect;
            img.MakeTransparent(Color.White);

            Image = img;

            if (setShortcut)
            {
                KeyShortcut = config.Shortcuts.TransferDirect;
            }
            CheckedChanged += new EventHandler(TransferDirect_CheckedChanged);
        }

        private void UpdateTooltip()
        {
            // The null-conditional leaves the operator null when there is no operator column, so
            // the user stays empty and the tooltip falls back to the button text.
            OfficePhone _operator = OperatorColumn?.LastSelected;
            CallCenterUser user = CallCenterUser.Empty;

            if (_operator != null)
            {
                CallCenter.SolveFromDn(_operator.Dn, out user);
            }

            // CanUse runs here as well as in IsEnabled, so every enable check evaluates it twice.
            if (CanUse() && !user.IsEmpty)
            {
                ChangeToolTip(transferDirectToTooltip + " " + user.Base.DisplayName);
            }
            else
            {
                ChangeToolTip(Text);
            }
        }

        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            // Three fall-through labels share one true result; selected-call changes are not among
            // them.
            switch (value)
            {
                case SetEnabledInvalidte.CallcenterInvalidated:

                case SetEnabledInvalidte.UserSelectedChanged:

                case SetEnabledInvalidte.TargetChanged:
                    return true;
            }

            return false;
        }

        protected override bool IsEnabled()
        {
            UpdateTooltip();
            return CanUse();
        }

        private bool CanUse()
        {
            try
            {
                if (CallCenter == null || !CallCenter.IsOberserved())
                {
                    return false;
                }

                string token;
                string dn;
                string phonenumber;
                TargetDeviceType type;
                string filepath;
                // The target lookup runs only after the connected-call check passes, because &&
                // short-circuits.
                if (HasUniqueCall(UserPhoneState.Connected) && Targethandler.GetTarget(out token, out dn, out phonenumber, out type, out filepath, true))
                {
                    string ownNumber = CallCenter.OwnTerminal.PhoneNumber;
                    Phonecall waiting = GetUniqueCall(UserPhoneState.Connected);

                    // A transfer to the own number or back to the caller is refused: with own
                    // number 201 and target token 201, or with a call from 305 and token 305, the
                    // result is false.
                    if (ownNumber.Equals(token) || waiting.From.Equals(token)) return false;

                    return true;
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "CanUse error: ", e);
            }
            return false;
        }

        private void TransferDirect_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (CanUse())
                {
                    string token;
                    string dn = "", number = "";
                    TargetDeviceType type;
                    string dest;
                    if (Targethandler.GetTarget(out token, out dn, out number, out type, out dest, true))
                    {
                        // Both the call and the token are looked up again when the button is
                        // pressed, rather than reusing the values found by the enable check.
                        CallCenter.TransferDirect(GetUniqueCall(UserPhoneState.Connected), token);
                    }
                }
                Checked = false;
            }
        }
    }
}
