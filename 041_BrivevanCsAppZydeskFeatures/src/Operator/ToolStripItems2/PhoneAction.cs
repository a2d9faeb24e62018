using System;
using System.Collections.Generic;

using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2
{
    /// <summary>What has changed since an action last decided whether it is enabled.</summary>
    public enum SetEnabledInvalidte
    {
        CallcenterInvalidated,
        CallSelectedChanged,
        UserSelectedChanged,
        TargetChanged
    }

    /// <summary>
    /// A call action of the operator's tool strip. When the call center, the selected call, the
    /// selected line or the target changes, the action is asked (SetEnabled) whether that change
    /// concerns it, and if so its Enabled is set from IsEnabled; an action that hides when disabled
    /// follows with Visible.
    /// </summary>
    public abstract class PhoneAction : ToolStripItemProvider
    {
        protected PhoneAction(string itemid, string logicalGroup, CallCenter callcenter, OperatorLineStateColumn operatorcolumn, OperatorConfig config, PhoneActionTargetHandler targethandler)
            : this(itemid, logicalGroup, callcenter, null, operatorcolumn, config, targethandler)
        {
        }

        protected PhoneAction(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, PhoneActionTargetHandler targethandler)
            : base(itemid, logicalGroup)
        {
            CallCenter = callcenter;
            IncommingView = callsview;
            OperatorColumn = operatorcolumn;
            Config = config;
            Targethandler = targethandler;

            if (callcenter != null)
                callcenter.Invalidated += (s, e) => Update(SetEnabledInvalidte.CallcenterInvalidated);
            if (callsview != null)
                callsview.SelectionChanged += (s, e) => Update(SetEnabledInvalidte.CallSelectedChanged);
            if (operatorcolumn != null)
                operatorcolumn.SelectedChanged += (s, e) => Update(SetEnabledInvalidte.UserSelectedChanged);
            if (targethandler != null)
                targethandler.TargetChanged += (s, e) => Update(SetEnabledInvalidte.TargetChanged);
        }

        protected CallCenter CallCenter { get; private set; }
        protected IncommingCallsView IncommingView { get; private set; }
        protected OperatorLineStateColumn OperatorColumn { get; private set; }
        protected OperatorConfig Config { get; private set; }
        protected PhoneActionTargetHandler Targethandler { get; private set; }

        /// <summary>Whether the action is hidden while it is disabled.</summary>
        protected virtual bool HideOnDisabled
        {
            get { return false; }
        }

        /// <summary>Whether the change concerns this action.</summary>
        protected abstract bool SetEnabled(SetEnabledInvalidte value);

        protected abstract bool IsEnabled();

        private void Update(SetEnabledInvalidte value)
        {
            if (!SetEnabled(value))
                return;
            bool enabled = IsEnabled();
            Enabled = enabled;
            if (HideOnDisabled)
                Visible = enabled;
        }

        /// <summary>Whether the own line has exactly one call in that state.</summary>
        protected bool HasUniqueCall(UserPhoneState state)
        {
            return GetUniqueCall(state) != null;
        }

        /// <summary>The own line's only call in that state; null when it has none or several.</summary>
        protected Phonecall GetUniqueCall(UserPhoneState state)
        {
            OperatorUser own = CallCenter?.OwnTerminal;
            if (own == null)
                return null;
            List<Phonecall> calls = new List<Phonecall>(own.GetPhoneCalls(state));
            return calls.Count == 1 ? calls[0] : null;
        }
    }
}
