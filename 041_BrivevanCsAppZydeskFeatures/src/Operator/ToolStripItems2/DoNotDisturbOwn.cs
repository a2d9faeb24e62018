/*
 * Toolbar actions for an operator phone console: toggling do-not-disturb on the operator's own
 * terminal or on the selected line, transferring the single incoming call to the selected user or
 * to that user's voice mail, and hiding disconnected lines. The phone actions work as push
 * buttons: when an item becomes checked, its CheckedChanged handler does the operation and then
 * sets Checked back to false. SetEnabled returns true only for the invalidation reasons each
 * action cares about, and IsEnabled decides availability from the current call-center state;
 * several actions also refresh their tooltip there. Handlers that may run off the UI thread
 * re-post themselves to the form with BeginInvoke before touching Text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.Operator;

using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Properties;


namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2
{
    /// <summary>
    /// Handles DND-flag for user logged in to the client
    /// </summary>
    public class DoNotDisturbOwn : PhoneAction
    {
        /// <summary>
        /// Default texts, replaceable through the write-only properties below; setDoNotDisturb and
        /// cancelDoNotDisturb become the item text depending on the own terminal's DnD flag.
        /// </summary>
        String setDoNotDisturb = "Set do not disturb for me";
        String cancelDoNotDisturb = "Cancel do not disturb for me";
        String doNotDisturb = "Do not disturb";
        String doYouWishToEnableRingsplash = "Do you wish to enable ringsplash?";

        /// <summary>
        /// Form whose thread owns the controls; handlers check its InvokeRequired and marshal
        /// through BeginInvoke.
        /// </summary>
        private Form form;

        public String SetDoNotDisturb
        {
            set
            {
                setDoNotDisturb = value;
            }
        }

        public String CancelDoNotDisturb
        {
            set
            {
                cancelDoNotDisturb = value;
            }
        }

        public String DoNotDisturb
        {
            set
            {
                doNotDisturb = value;
            }
        }

        public String DoYouWishToEnableRingsplash
        {
            set
            {
                doYouWishToEnableRingsplash = value;
            }
        }

        /// <summary>
        /// Sets text and icon, then subscribes to OwnTerminalChanged so the label follows the own
        /// terminal's DnD state, and to CheckedChanged to perform the toggle.
        /// </summary>
        public DoNotDisturbOwn(String itemid,
            String logicalGroup,
            CallCenter callcenter,
            OperatorLineStateColumn operatorcolumn,
            OperatorConfig config,
            String name,
            Form form,
            PhoneActionTargetHandler targethandler
            )
            : base(itemid, logicalGroup, callcenter, operatorcolumn, config, targethandler)
        {
            Text = name;
            Bitmap dnd = Properties.Resources.phonednd;
            dnd.MakeTransparent();
            Image = dnd;
            this.form = form;

            this.CallCenter.OwnTerminalChanged += new EventHandler(CallCenter_OwnTerminalChanged);
            CheckedChanged += new EventHandler(DoNotDisturb_CheckedChanged);
        }

        /// <summary>
        /// May be raised from a non-UI thread; it re-posts itself to the form's thread and returns,
        /// so Text is only assigned on the UI thread.
        /// </summary>
        void CallCenter_OwnTerminalChanged(object sender, EventArgs e)
        {
            if (form.InvokeRequired)
            {
                form.BeginInvoke(new EventHandler(CallCenter_OwnTerminalChanged), sender, e);
                return;
            }

            // A missing own terminal counts as not in DnD, so the label then offers to set it.
            Text = (CallCenter.OwnTerminal != null && CallCenter.OwnTerminal.DnD) ? cancelDoNotDisturb : setDoNotDisturb;
        }
        protected override bool IsEnabled()
        {
            // The null-conditional chain yields null when CallCenter or OwnCallCenterUser is null,
            // which makes the item disabled.
            String ownUserID = CallCenter?.OwnCallCenterUser?.Base.Dn;
            if (!String.IsNullOrEmpty(ownUserID))
            {
                return CallCenter.CanDoNotDisturbUser(ownUserID);
            }

            return false;
        }

        /// <summary>
        /// Only CallcenterInvalidated matters here; selection changes are ignored because this
        /// action always targets the own terminal.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            return (value == SetEnabledInvalidte.CallcenterInvalidated);
        }

        private void DoNotDisturb_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (form.InvokeRequired) 
                {
                    form.BeginInvoke(new EventHandler(DoNotDisturb_CheckedChanged), sender, e);
                }
                else
                {
                    // The own terminal is read at click time, so the toggle acts on its current
                    // DnD flag rather than on the label text.
                    OperatorUser ownTerminal = CallCenter.OwnTerminal;
                    if (ownTerminal != null)
                    {
                        // DnD on leads to clearing it and relabelling to "set"; otherwise DnD is
                        // set and the label offers "cancel". The third argument is false in both
                        // calls.
                        if (ownTerminal.DnD == true)
                        {
                            CallCenter.DoNotDisturb(ownTerminal.UserID, false, false);
                            Text = setDoNotDisturb;
                        }
                        else
                        {
                            CallCenter.DoNotDisturb(ownTerminal.UserID, true, false);
                            Text = cancelDoNotDisturb;
                        }
                    }
                }
                // Resets the button so it does not stay pressed; the Checked guard at the top
                // makes the resulting change notification a no-op.
                Checked = false;
            }
        }
    }

    /// <summary>
    /// Action to transfer the call to us to the selected extension.
    /// </summary>
    class TransferTo : PhoneAction
    {
        /// <summary>
        /// Category passed to the low-level exception log from CanUse.
        /// </summary>
        private const string logId = "TransferTo";

        public string TransferToTooltip
        {
            set
            {
                this.transferToTooltip = value;
            }
        }

        /// <summary>
        /// Tooltip prefix; UpdateTooltip appends a space and the target's display name.
        /// </summary>
        private String transferToTooltip = "Transfer to";
        
        /// <summary>
        /// The keyboard shortcut is taken from config.Shortcuts.TransferTo only when setShortcut is
        /// true.
        /// </summary>
        public TransferTo(
            String itemid,
            String logicalGroup,
            CallCenter callcenter,
            IncommingCallsView callsview,
            OperatorLineStateColumn operatorcolumn,
            OperatorConfig config,
            PhoneActionTargetHandler targethandler,
            String name,
            bool setShortcut
            )
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler)
        {
            Text = name;
            Bitmap img = Properties.Resources.phonetransferdirect;
            // White pixels of the icon become transparent.
            img.MakeTransparent(Color.White);
            Image = img;

            if (setShortcut == true)
            {
                KeyShortcut = config.Shortcuts.TransferTo;
            }

            CheckedChanged += new EventHandler(TransferTo_CheckedChanged);
        }

        /// <summary>
        /// Resolves the last selected phone to a call-center user through SolveFromDn. With a
        /// usable call and a resolved user whose display name is N, the tooltip becomes "Transfer
        /// to N"; otherwise it falls back to the item text.
        /// </summary>
        private void UpdateTooltip()
        {
            OfficePhone selectedUser = this.OperatorColumn?.LastSelected;
            // Starting from Empty means no selection or an unresolved Dn leads to the fallback
            // tooltip.
            CallCenterUser targetUser = CallCenterUser.Empty;
            if (selectedUser != null)
            {
                this.CallCenter.SolveFromDn(selectedUser.Dn, out targetUser);
            }

            if (CanUse() && !targetUser.IsEmpty)
            {
                this.ChangeToolTip(this.transferToTooltip + " " + targetUser.Base.DisplayName);
            }
            else
            {
                this.ChangeToolTip(this.Text);
            }
        }

        /// <summary>
        /// Reacts to selection and target changes as well, because the tooltip names the selected
        /// user.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            return (value == SetEnabledInvalidte.CallcenterInvalidated
                || value == SetEnabledInvalidte.UserSelectedChanged
                || value == SetEnabledInvalidte.TargetChanged);
        }

        /// <summary>
        /// Refreshes the tooltip as a side effect every time availability is evaluated.
        /// </summary>
        protected override bool IsEnabled()
        {
            UpdateTooltip();
            return CanUse();
        }

        private bool CanUse()
        {
            try
            {
                // An unobserved call center means no call state to act on, so the action is
                // unavailable.
                if (CallCenter == null || !CallCenter.IsOberserved()) return false;

                // specified target requires a targeted call
                if (HasUniqueCall(UserPhoneState.ToUs))
                {
                    string ownPhoneNumber = CallCenter.OwnTerminal.PhoneNumber;
                    Phonecall call = GetUniqueCall(UserPhoneState.ToUs);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Extreme conditions may cause exceptions when the site is 
                // starting up. Hence this exception handling.
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "CanUse error: ", ex);
            }
            return false;

        }

        /// <summary>
        /// Re-checks CanUse at click time, since the state may have changed since the item was
        /// enabled.
        /// </summary>
        private void TransferTo_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (CanUse())
                {
                    CallCenterUser destination = CallCenterUser.Empty;
                    OfficePhone selecteddn = OperatorColumn.LastSelected;
                    if (selecteddn != null)
                    {
                        CallCenter.SolveFromDn(selecteddn.Dn, out destination);
                    }
                    String own = CallCenter.OwnTerminal.PhoneNumber;
                    // If the selected line is the operator's own number, no destination is
                    // preselected.
                    if (destination.PhoneNumber == own) destination = CallCenterUser.Empty;

                    // build list of possible destinations to display on
                    // transfer panel
                    List<CallCenterUser> callCenterUsers = new List<CallCenterUser>();
                    // Only users the call center can dial are offered as candidates on the
                    // transfer panel.
                    foreach (CallCenterUser user in CallCenter.AllUsersCollection)
                    {
                        if (CallCenter.CanDialTo(user))
                        {
                            callCenterUsers.Add(user);
                        }
                    }

                    // Passes the unique incoming call, the candidate list and the optional
                    // preselected destination.
                    CallCenter.TransferDirect(GetUniqueCall(UserPhoneState.ToUs), callCenterUsers, destination, true);
                }
                // Resets the push button whether or not the transfer ran.
                Checked = false;
            }
        }
    }

    /// <summary>
    /// Transfers the single incoming call to the voice mail of the user on the selected line.
    /// </summary>
    class TransferToVoiceMail : PhoneAction
    {
        public string TransferToVoiceMailTooltip
        {
            set
            {
                this.transferToVoiceMailTooltip = value;
            }
        }

        private const string logId = "TransferToVoiceMail";

        /// <summary>
        /// Kept in a field in addition to being passed to the base constructor.
        /// </summary>
        private PhoneActionTargetHandler targethandler;

        /// <summary>
        /// Tooltip prefix; a space and the selected user's display name are appended.
        /// </summary>
        private String transferToVoiceMailTooltip = "Transfer to voice mail belonging to";
        
        public TransferToVoiceMail(
            String itemid,
            String logicalGroup,
            CallCenter callcenter,
            IncommingCallsView callsview,
            OperatorLineStateColumn operatorcolumn,
            OperatorConfig config,
            PhoneActionTargetHandler targethandler,
            String name,
            bool setShortcut
            )
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler)
        {
            Text = name;
            this.targethandler = targethandler;
            Bitmap img = Properties.Resources.phonetransferdirect;
            img.MakeTransparent(Color.White);
            Image = img;

            if (setShortcut == true)
            {
                // Shortcut for this action comes from config.Shortcuts.XferToVM.
                KeyShortcut = config.Shortcuts.XferToVM;
            }

            CheckedChanged += new EventHandler(TransferDirect_CheckedChanged);
        }

        /// <summary>
        /// Same pattern as TransferTo: a resolved selected user gives "prefix N", otherwise the
        /// tooltip is the item text.
        /// </summary>
        private void UpdateTooltip()
        {
            OfficePhone selectedUser = this.OperatorColumn?.LastSelected;
            CallCenterUser targetUser = CallCenterUser.Empty;
            if (selectedUser != null)
            {
                this.CallCenter.SolveFromDn(selectedUser.Dn, out targetUser);
            }

            if (CanUse() && !targetUser.IsEmpty)
            {
                this.ChangeToolTip(this.transferToVoiceMailTooltip + " " + targetUser.Base.DisplayName);
            }
            else
            {
                this.ChangeToolTip(this.Text);
            }
        }

        /// <summary>
        /// Unlike TransferTo, TargetChanged does not trigger re-evaluation.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            return (value == SetEnabledInvalidte.CallcenterInvalidated
                || value == SetEnabledInvalidte.UserSelectedChanged);
        }

        protected override bool IsEnabled()
        {
            UpdateTooltip();
            return CanUse();
        }

        /// <summary>
        /// Usable only when the own terminal exists, has an active call, there is exactly one call
        /// to us, a line is selected and the call center allows voice-mail transfer for the
        /// resolved user. A null UserID is passed as an empty string; exceptions are logged and
        /// give false.
        /// </summary>
        private bool CanUse()
        {
            try
            {
                OfficePhone selected = this.OperatorColumn?.LastSelected;
                OperatorUser own = this.CallCenter.OwnTerminal;
                if (own != null)
                {
                    if (own.OfficePhone.HasActiveCall && HasUniqueCall(UserPhoneState.ToUs))
                    {
                        if (selected != null)
                        {
                            this.CallCenter.SolveFromDn(selected.Dn, out CallCenterUser selectedUser);
                            return this.CallCenter.CanTransferToVoiceMailUser(selectedUser.UserID ?? "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Extreme conditions may cause exceptions when the site is 
                // starting up. Hence this exception handling.
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "CanUse error: ", ex);
            }
            return false;
        }

        /// <summary>
        /// Resolves the selected user again at click time; missing user id or phone number are
        /// passed as empty strings.
        /// </summary>
        private void TransferDirect_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (CanUse())
                {
                    OfficePhone selected = this.OperatorColumn?.LastSelected;
                    if (selected != null)
                    {
                        this.CallCenter.SolveFromDn(selected.Dn, out CallCenterUser selectedUser);
                        this.CallCenter.TransferToVoiceMail(GetUniqueCall(UserPhoneState.ToUs), selectedUser?.UserID ?? "",
                            selectedUser?.PhoneNumber ?? "");
                    }
                }
                // Resets the push button so the next click raises CheckedChanged again.
                Checked = false;
            }
        }

    }

    /// <summary>
    /// Toggles do-not-disturb for the user on the selected line rather than the operator's own
    /// terminal.
    /// </summary>
    public class DoNotDisturb : PhoneAction
    {
        /// <summary>
        /// These texts end in "for" because the tooltip appends the selected user's display name.
        /// </summary>
        String setDoNotDisturb = "Set do not disturb for";
        String cancelDoNotDisturb = "Cancel do not disturb for";
        String doNotDisturb = "Do not disturb";
        String doYouWishToEnableRingsplash = "Do you wish to enable ringsplash?";

        private Form form;

        public String SetDoNotDisturb
        {
            set
            {
                setDoNotDisturb = value;
            }
        }

        public String CancelDoNotDisturb
        {
            set
            {
                cancelDoNotDisturb = value;
            }
        }

        public String DoNotDisturbText
        {
            set
            {
                doNotDisturb = value;
            }
        }

        public String DoYouWishToEnableRingsplash
        {
            set
            {
                doYouWishToEnableRingsplash = value;
            }
        }

        public DoNotDisturb(String itemid,
            String logicalGroup,
            CallCenter callcenter,
            OperatorLineStateColumn operatorcolumn,
            OperatorConfig config,
            String name,
            Form form,
            PhoneActionTargetHandler targethandler
            )
            : base(itemid, logicalGroup, callcenter, operatorcolumn, config, targethandler)
        {
            Text = name;
            Bitmap dnd = Properties.Resources.phonednd;
            dnd.MakeTransparent();
            Image = dnd;
            this.form = form;

            this.CallCenter.OwnTerminalChanged += new EventHandler(CallCenter_OwnTerminalChanged);
            CheckedChanged += new EventHandler(DoNotDisturb_CheckedChanged);
        }

        /// <summary>
        /// Chooses the tooltip from the selected line's DND flag: with DND on and display name N it
        /// reads "Cancel do not disturb for N", otherwise "Set do not disturb for N". If the
        /// selected Dn does not resolve to a user, the tooltip is left as it was.
        /// </summary>
        private void UpdateTooltip()
        {
            if (CanUse() && OperatorColumn.LastSelected != null)
            {
                CallCenterUser targetUser = CallCenterUser.Empty;
                OfficePhone selected = OperatorColumn.LastSelected;
                CallCenter.SolveFromDn(selected?.Dn ?? "", out targetUser);
                if (!targetUser.IsEmpty)
                {
                    if (selected != null && selected.DND == true)
                    {
                        this.ChangeToolTip(this.cancelDoNotDisturb + " " + targetUser.Base.DisplayName);
                    }
                    else
                    {
                        this.ChangeToolTip(this.setDoNotDisturb + " " + targetUser.Base.DisplayName);
                    }
                }
            }
            else
            {
                this.ChangeToolTip(this.Text);
            }
        }

        /// <summary>
        /// The label here follows the own terminal's DnD flag, while the toggle itself acts on the
        /// selected line.
        /// </summary>
        void CallCenter_OwnTerminalChanged(object sender, EventArgs e)
        {
            if (form.InvokeRequired)
            { 
                form.BeginInvoke(new EventHandler(CallCenter_OwnTerminalChanged), sender, e);
                return; 
            }
            // Any exception from setting Text is logged instead of escaping the event handler.
            try // setting text fails somtimes
            {
                Text = (CallCenter.OwnTerminal != null && CallCenter.OwnTerminal.DnD) ? cancelDoNotDisturb : setDoNotDisturb;
            }
            catch (Exception ex)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel("DND", "Stray exception caught trying to set dnd button text", ex);
            }
        }
        protected override bool IsEnabled()
        {
            UpdateTooltip();
            return CanUse();
        }

        /// <summary>
        /// Availability depends only on whether the call center allows DnD for the selected line's
        /// Dn; no selection means disabled.
        /// </summary>
        protected bool CanUse()
        {

            OfficePhone selected = OperatorColumn?.LastSelected;
            if (selected != null)
            {
                return CallCenter.CanDoNotDisturbUser(selected.Dn);
            }
            return false;

        }

        /// <summary>
        /// Re-evaluated on selection changes because both availability and tooltip depend on the
        /// selected line.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            return (value == SetEnabledInvalidte.CallcenterInvalidated
                || value == SetEnabledInvalidte.UserSelectedChanged);
        }


        /// <summary>
        /// Marshals to the UI thread when needed, then flips DnD for the selected line by its Dn
        /// using the two-argument overload.
        /// </summary>
        private void DoNotDisturb_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (form.InvokeRequired) 
                {
                    form.BeginInvoke(new EventHandler(DoNotDisturb_CheckedChanged), sender, e);
                }
                else
                {
                    OfficePhone selected = OperatorColumn?.LastSelected;
                    if (selected != null)
                    {
                        if (selected.DND == true)
                        {
                            CallCenter.DoNotDisturb(selected.Dn, false);
                            Text = setDoNotDisturb;
                        }
                        else
                        {
                            CallCenter.DoNotDisturb(selected.Dn, true);
                        }
                    }
                }
                // Resets the push button after the toggle.
                Checked = false;
            }
        }
    }


    /// <summary>
    /// Class for toggling whether disconnected lines are shown at the bottom 
    /// of the column or hidden alltogether
    /// </summary>
    class ToggleHideDisconnected : ToolStripItemProvider
    {
        private OperatorLineStateColumn column;
        private OperatorLineStatePainter painter;

        public ToggleHideDisconnected(String itemid, String logicalGroup, OperatorLineStateColumn column, OperatorLineStatePainter painter, String hide)
            : base(itemid, logicalGroup)
        {
            Text = hide;
            this.column = column;
            this.painter = painter;
            this.CheckedChanged += new EventHandler(ToggleHideDisconnected_CheckedChanged);
        }

        private void ToggleHideDisconnected_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                // The painter reads this flag when drawing the column.
                painter.PaintDisconnected = false;
            }
            else
            {
                painter.PaintDisconnected = true;
            }
            // Forces the column to repaint so the new setting shows immediately.
            column.Invalidate();
        }
    }


}
