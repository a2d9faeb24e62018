/*
 * Shows a list of reason code strings in a view that binds to this object, and reports which one
 * the user picked. The constructor wraps each string in a ReasonCode, sets this object as the
 * view's data context and listens for clicks in the view. Each click re-evaluates ButtonEnabled,
 * which calls GetReasonCodes to read the current radio selection on the view's UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using StateMachine.ReasonCodes;
using StateMachine.ReasonCodes.Models;
using StateMachine.ReasonCodes.Views;

namespace StateMachineTestClient.ReasonCodes.ViewModels
{
    public class StateReasonCodesViewModel : IReasonCodes, INotifyPropertyChanged
    {
        private bool buttonEnabled;
        private bool forceSelection;
        private bool multiSelection;

        public StateReasonCodesView ReasonCodeView { get; }

        private List<ReasonCode> reasons = null;

        public StateReasonCodesViewModel(List<string> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf)
        {
            ReasonCodeView = new StateReasonCodesView();
            ReasonCodeView.DataContext = this;

            List<ReasonCode> reasonCodeItems = new List<ReasonCode>();
            foreach (string r in reasonCodes)
            {
                reasonCodeItems.Add(new ReasonCode(r));
            }
            this.Reasons = reasonCodeItems;

            this.forceSelection = forceSelection;
            this.multiSelection = multiSelection;
            // When a selection is forced, the button starts disabled because nothing is selected
            // yet; otherwise it is enabled from the start.
            this.ButtonEnabled = !forceSelection;

            ReasonCodeView.OnReasonCodeClick += HasSelectedReason;
        }

        private void HasSelectedReason(object sender, EventArgs e)
        {
            // Example: with forceSelection true and no radio item selected, GetReasonCodes returns
            // an empty list, so the button stays disabled.
            ButtonEnabled = !forceSelection || GetReasonCodes().Any();
        }

        public List<ReasonCode> Reasons
        {
            get { return reasons; }
            set
            {
                reasons = value;
                OnPropertyChanged("Reasons");
            }
        }

        public UserControl ReasonCodeUserControl => ReasonCodeView;

        public bool ButtonEnabled
        {
            get { return buttonEnabled; }
            set
            {
                buttonEnabled = value;
                OnPropertyChanged("ButtonEnabled");
            }
        }

        public Agent.ChannelResult ChannelResult { get; set; }

        public bool IsPostponing { get; set; }

        public List<string> GetReasonCodes()
        {
            ReasonCode reason = null;
            // Invoke runs synchronously on the view's dispatcher, so the selection is read on the
            // UI thread even when the caller is on another thread, and reason is set before the
            // check below.
            ReasonCodeView.Dispatcher.Invoke(() =>
            {
                reason = ReasonCodeView?.RadioList?.SelectedItem as ReasonCode;
            });
            if (reason != null)
            {
                return new List<string>() { reason?.Reason };
            }

            return new List<string>();
        }

        public TimeSpan GetPostponeTime()
        {
            // Always zero, since this view collects no postpone time.
            return TimeSpan.Zero;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
