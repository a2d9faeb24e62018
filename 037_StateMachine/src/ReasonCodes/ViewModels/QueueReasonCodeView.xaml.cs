/*
 * View model for the queue reason code picker. It builds its QueueReasonCodeView, becomes the
 * view's DataContext, and exposes the reason list, selection mode and accept button state as
 * notifying properties. The view's OnSelectedReasonCode event recomputes ButtonEnabled. Each
 * SizeChanged while the view is visible may preselect the first reason. GetReasonCodes reads the
 * selection back on the view's dispatcher thread and turns each item into a string.
 * GetPostponeTime always yields a zero TimeSpan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace StateMachine.ReasonCodes.ViewModels
{
    /// <summary>
    /// T is the list item type. GetReasonCodes casts every selected item to T, and only
    /// Models.ReasonCode items get the automatic first item preselection.
    /// </summary>
    public class QueueReasonCodeViewModel<T> : IReasonCodes, INotifyPropertyChanged
    {
        private List<T> reasons;
        private bool buttonEnabled;
        private SelectionMode reasonCodeSelectionMode;

        public Views.QueueReasonCodeView ReasonCodeView { get; }

        public UserControl ReasonCodeUserControl => ReasonCodeView;

        /// <summary>
        /// With forceSelection the accept button starts disabled until a reason is picked.
        /// multiSelection chooses Multiple or Single list mode. Multiselection and
        /// ReasonCodeSelectionMode are aligned only here, so setting one later leaves the other
        /// unchanged.
        /// </summary>
        public QueueReasonCodeViewModel(List<T> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf)
        {
            Reasons             = reasonCodes;
            ForceSelection      = forceSelection;
            Multiselection      = multiSelection;
            ButtonEnabled       = !forceSelection;
            ReasonCodeSelectionMode = multiSelection ? SelectionMode.Multiple : SelectionMode.Single;
            ReasonCodeView       = new Views.QueueReasonCodeView();
            // DataContext is this object, so the view's bindings can read Reasons, ButtonEnabled
            // and ReasonCodeSelectionMode and follow their PropertyChanged notifications.
            ReasonCodeView.DataContext = this;
            ReasonCodeView.OnSelectedReasonCode += HasSelecedReasonCode;

            // SizeChanged, not a visibility event, triggers the preselect, so it runs on every
            // resize. The IsVisible check inside skips calls made while the view is hidden.
            ReasonCodeView.SizeChanged += VisibilityChanged;
        }

        /// <summary>
        /// Preselection happens only when selection is optional and single. For example, forced
        /// selection or Multiple mode leaves the list untouched. Optional Single mode with a
        /// ReasonCode as the first item sets index 0 and marks that model checked, and does so
        /// again on each resize.
        /// </summary>
        private void VisibilityChanged(object sender, RoutedEventArgs e)
        {
            if(ReasonCodeView.IsVisible)
            {
                if (!ForceSelection && ReasonCodeSelectionMode == SelectionMode.Single)
                {
                    if (Reasons.Any())
                    {
                        if (Reasons.First() is Models.ReasonCode reasonCode)
                        {
                            //Do the select
                            if (ReasonCodeView.CheckBoxList.Items.Count > 0)
                            {
                                // The list is changed through the view's dispatcher, so the update
                                // runs on the thread that owns the control.
                                ReasonCodeView.Dispatcher.Invoke(() =>
                                {
                                    ReasonCodeView.CheckBoxList.SelectedIndex = 0;
                                    // The selected item is checked here only if it is itself a
                                    // CheckBox. For data items, setting IsChecked on the model
                                    // below does the work.
                                    if (ReasonCodeView.CheckBoxList.SelectedItem is CheckBox c)
                                    {
                                        c.IsChecked = true;
                                    }
                                });

                            }
                            reasonCode.IsChecked = true;
                        }
                    }
                }
            }
        }

        public List<T> Reasons
        {
            get { return reasons; }
            set
            {
                reasons = value;
                OnPropertyChanged("Reasons");
            }
        }

        public bool ButtonEnabled
        {
            get { return buttonEnabled; }
            set
            {
                buttonEnabled = value;
                OnPropertyChanged("ButtonEnabled");
            }
        }

        private void HasSelecedReasonCode(object sender, EventArgs e)
        {
            // The button is enabled when selection is optional or at least one reason comes back.
            // For example, forced selection with nothing picked gives false.
            ButtonEnabled = !ForceSelection || GetReasonCodes().Any();
        }

        public bool ForceSelection { get; set; }
        public bool Multiselection { get; set; }

        public SelectionMode ReasonCodeSelectionMode
        {
            get { return reasonCodeSelectionMode; }
            set
            {
                reasonCodeSelectionMode = value;
                OnPropertyChanged("ReasonCodeSelectionMode");
            }
        }

        public ChannelResult ChannelResult { get; set; }
        public bool IsPostponing { get; set; }

        /// <summary>
        /// Dispatcher.Invoke blocks until the UI thread has read the selection. Each selected item
        /// is cast to T and turned into text with ToString, so ReasonCode entries give their
        /// Reason.
        /// </summary>
        public List<string> GetReasonCodes()
        {
            var reasonsList = new List<string>();
            try
            {
                ReasonCodeView.Dispatcher.Invoke(() =>
                {
                    // In optional Single mode, index 0, the item VisibilityChanged preselects,
                    // counts as no reason and leaves the list empty. Nothing selected gives index
                    // -1, which passes the test but adds nothing. Forced or multi mode returns
                    // every selected item.
                    if (ForceSelection || Multiselection || ReasonCodeView?.CheckBoxList?.SelectedIndex != 0)
                    {
                        reasonsList.AddRange(ReasonCodeView?.CheckBoxList?.SelectedItems.Cast<T>().Select(selectedItem => selectedItem?.ToString()));
                    }
                });
            }
            catch (Exception e)
            {
                // Errors such as an item that is not a T are logged rather than thrown, and the
                // list is returned as filled so far.
                Log.LogExceptionLowLevel("QueueReasonCodeViewModel", "GetReasonCodes error: ", e);
            }
            return reasonsList;
        }

        /// <summary>
        /// This page has no postpone interval, so the result is always zero. IsPostponing and
        /// ChannelResult are only stored here.
        /// </summary>
        public TimeSpan GetPostponeTime()
        {
            return new TimeSpan();
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
