/*
 * Hosts the reason-code prompt: SetReasonCodes picks an IReasonCodes view model for the requested
 * case, and Show puts that model's user control between a title and an accept/cancel button row.
 * The accept button's IsEnabled is bound to the model's ButtonEnabled, so the model decides when a
 * choice is complete. PerformAcceptClick reads the choice, clears the control and then calls the
 * accepted delegate with the kind that was shown. PerformCancelClick clears it and calls the
 * cancelled delegate. current and currentFor hold the prompt between Show and those calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine.ReasonCodes.ViewModels;
using StateMachineTestClient.ReasonCodes.ViewModels;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace StateMachine.ReasonCodes
{
    /// <summary>
    /// Shows the reason-code panel that fits what is being closed (a queue call, a callback, a
    /// mail, the agent's own state) with an accept and a cancel button, and hands the choice to
    /// the state machine. Hidden while nothing is asked.
    /// </summary>
    public class ReasonCodeControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Chooses which view model SetReasonCodes builds; Unknown is also the kind shown for the
        /// agent's own state codes, and any value without its own case falls to the queue panel.
        /// </summary>
        public enum ReasonCodeFor
        {
            Unknown,
            Callback,
            CallbackCategories,
            Message,
            ActionClose,
            ActionOther,
            ActionPostpone,
            SecretaryDialout,
        }

        /// <summary>
        /// Raised only when CanCancel really changes, never on a repeated assignment of the same
        /// value.
        /// </summary>
        public event EventHandler CanCancelChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IReasonCodeLang lang;
        private readonly ReasonCodesAcceptedDelegate accepted;
        private readonly ReasonCodesCancelledDelegate cancelled;
        private readonly TextBlock title = new TextBlock { Margin = new Thickness(5), FontWeight = FontWeights.DemiBold };
        private readonly ContentControl panel = new ContentControl();
        private readonly Button acceptButton = new Button { MinWidth = 80, Margin = new Thickness(5) };
        private readonly Button cancelButton = new Button { MinWidth = 80, Margin = new Thickness(5) };

        /// <summary>
        /// Null while the control is hidden; set by either SetReasonCodes overload and reset only
        /// by Clear.
        /// </summary>
        private IReasonCodes current;
        /// <summary>
        /// Clear does not reset this, so PerformAcceptClick can still pass the shown kind to the
        /// delegate after it has cleared the control.
        /// </summary>
        private ReasonCodeFor currentFor;
        private bool selectionReady;
        /// <summary>
        /// Starts false, which matches the cancel button being collapsed in the constructor.
        /// </summary>
        private bool canCancel;

        /// <summary>
        /// The reason codes currently asked for, or null.
        /// </summary>
        public IReasonCodes Current => current;

        /// <summary>
        /// True while a panel waits for the agent's choice.
        /// </summary>
        public bool SelectionReady
        {
            get => selectionReady;
            // Raises PropertyChanged on every assignment, even when the value does not change.
            private set
            {
                selectionReady = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectionReady)));
            }
        }

        public bool CanCancel
        {
            get => canCancel;
            private set
            {
                // The early return keeps the button visibility and CanCancelChanged in step with
                // real changes only.
                if (canCancel == value)
                    return;
                canCancel = value;
                cancelButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                CanCancelChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ReasonCodeControl(IReasonCodeLang lang, ReasonCodesAcceptedDelegate accepted, ReasonCodesCancelledDelegate cancelled)
        {
            this.lang = lang;
            this.accepted = accepted;
            this.cancelled = cancelled;

            acceptButton.Content = lang.AcceptButton;
            cancelButton.Content = lang.CancelButton;
            // Must match the initial false of canCancel, because the setter returns early and
            // would never collapse the button for a false assignment.
            cancelButton.Visibility = Visibility.Collapsed;
            acceptButton.Click += (s, e) => PerformAcceptClick();
            cancelButton.Click += (s, e) => PerformCancelClick();

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(acceptButton);
            buttons.Children.Add(cancelButton);
            DockPanel dock = new DockPanel();
            DockPanel.SetDock(title, Dock.Top);
            DockPanel.SetDock(buttons, Dock.Bottom);
            dock.Children.Add(title);
            dock.Children.Add(buttons);
            // Added last so the DockPanel gives the remaining space, between title and buttons, to
            // the content panel.
            dock.Children.Add(panel);
            Content = dock;
            // Stays hidden until Show makes it visible.
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the panel for reasonCodeFor filled from data: callback outcomes (with categories
        /// when the queue has them), mail close and spam reasons, a mail postpone interval, or the
        /// queue's reason codes.
        /// </summary>
        public void SetReasonCodes(ReasonCodeFor reasonCodeFor, ReasonCodeData data)
        {
            // A null data becomes an empty ReasonCodeData, so the flag and list reads below need
            // no null checks.
            data = data ?? new ReasonCodeData();
            bool forced = data.ReasonCodesForced;
            bool multiple = data.MultipleReasonCodes;
            string text;
            switch (reasonCodeFor)
            {
                case ReasonCodeFor.Callback:
                case ReasonCodeFor.CallbackCategories:
                case ReasonCodeFor.SecretaryDialout:
                    // Queues with categories always get the CallbackCategories panel; otherwise
                    // SecretaryDialout keeps its kind and both Callback and CallbackCategories
                    // become Callback. For example, CallbackCategories with HasCategories false
                    // gives a Callback panel.
                    if (data.HasCategories)
                        current = new CallBackReasonCodeViewModel<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ReasonCodes>(ReasonCodeFor.CallbackCategories, data.QueueReasonCodesCategories, forced, multiple, lang, data.PostponeCount, data.MaxPostponeCount, acceptButton);
                    else
                        current = new CallBackReasonCodeViewModel<ReasonCode>(reasonCodeFor == ReasonCodeFor.SecretaryDialout ? reasonCodeFor : ReasonCodeFor.Callback, data.QueueReasonCodes, forced, multiple, lang, data.PostponeCount, data.MaxPostponeCount, acceptButton);
                    text = reasonCodeFor == ReasonCodeFor.SecretaryDialout ? lang.ReasonCodeForDialout : lang.ReasonCodeForCallback;
                    // Whether a callback prompt can be cancelled comes from the data; mail prompts
                    // are always cancellable and queue prompts never.
                    CanCancel = data.CanCancelCallbackReasonCodes;
                    break;
                case ReasonCodeFor.ActionClose:
                    current = new MailCloseReasonCodeViewModel(data.ReasonCodes, forced, multiple, lang);
                    text = lang.ReasonCodeForMailClose;
                    CanCancel = true;
                    break;
                case ReasonCodeFor.ActionOther:
                    current = new MailSpamReasonCodeViewModel(data.ReasonCodes, forced, multiple, lang);
                    text = lang.ReasonCodeForMailSpam;
                    CanCancel = true;
                    break;
                case ReasonCodeFor.ActionPostpone:
                    current = new PostponeViewModel(lang, acceptButton);
                    text = lang.ReasonCodeForMailPostpone;
                    CanCancel = true;
                    break;
                // Reached by Unknown and by Message, so both show the queue's reason codes.
                default:
                    if (data.HasCategories)
                        current = new QueueReasonCodeCategoryViewModels<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ReasonCodes>(data.QueueReasonCodesCategories, forced, multiple, lang);
                    else
                        current = new QueueReasonCodeViewModel<ReasonCode>(data.QueueReasonCodes, forced, multiple, lang);
                    text = lang.ReasonCodeForQueue;
                    CanCancel = false;
                    break;
            }
            Show(reasonCodeFor, text);
        }

        /// <summary>
        /// Shows the agent's own reason codes for going to standby or inactive.
        /// </summary>
        public void SetReasonCodes(ReasonCodeType reasonCodeType, List<string> reasons, bool forced)
        {
            // Null reasons become an empty list; the false third argument is passed where the
            // other cases pass data.MultipleReasonCodes.
            current = new StateReasonCodesViewModel(reasons ?? new List<string>(), forced, false, lang);
            CanCancel = true;
            // The kind is Unknown here; the title alone tells standby from inactive.
            Show(ReasonCodeFor.Unknown, reasonCodeType == ReasonCodeType.Inactive ? lang.ReasonCodeForInactive : lang.ReasonCodeForStandby);
        }

        private void Show(ReasonCodeFor reasonCodeFor, string text)
        {
            currentFor = reasonCodeFor;
            title.Text = text;
            panel.Content = current.ReasonCodeUserControl;
            // Rebinds on every Show so the accept button follows the newly created model, not the
            // previous one.
            acceptButton.SetBinding(IsEnabledProperty, new System.Windows.Data.Binding(nameof(IReasonCodes.ButtonEnabled)) { Source = current });
            Visibility = Visibility.Visible;
            // Set last, after the panel is in place and visible.
            SelectionReady = true;
        }

        /// <summary>
        /// Hands the choice on and hides the panel.
        /// </summary>
        public void PerformAcceptClick()
        {
            IReasonCodes choice = current;
            // Ignores clicks with no panel shown or before the model enables the button, so a
            // second click after Clear sends nothing.
            if (choice == null || !choice.ButtonEnabled)
                return;
            // The result, postpone time and reasons are read before Clear; Clear runs before the
            // delegate, so a handler that shows a new prompt is not hidden afterwards.
            Agent.ChannelResult result = choice.ChannelResult;
            TimeSpan postpone = choice.GetPostponeTime();
            List<string> reasons = choice.GetReasonCodes();
            Clear();
            accepted?.Invoke(currentFor, choice.IsPostponing, postpone, result, reasons);
        }

        public void PerformCancelClick()
        {
            // A click with nothing shown, or where cancelling is not allowed, does nothing.
            if (current == null || !CanCancel)
                return;
            Clear();
            cancelled?.Invoke();
        }

        /// <summary>
        /// Drops the panel without an answer.
        /// </summary>
        public void Clear()
        {
            // Nulling current makes later accept or cancel clicks return early until the next
            // SetReasonCodes.
            current = null;
            panel.Content = null;
            Visibility = Visibility.Collapsed;
            SelectionReady = false;
        }
    }
}
