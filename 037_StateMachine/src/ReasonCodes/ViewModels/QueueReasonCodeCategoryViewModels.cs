/*
 * Shows reason codes grouped by category and reports the checked ones as "Category:Reason"
 * strings. Reasons is handled as a List<ReasonCodes>, so T has to be ReasonCodes. When selection
 * is neither forced nor multiple, the first reason of the first category is relabelled as a
 * no-reason placeholder. The view selects that placeholder when shown, and GetReasonCodes returns
 * an empty list while it is checked. Selection events from the view recompute ButtonEnabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using StateMachine.ReasonCodes.Views;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using System.ComponentModel;

namespace StateMachine.ReasonCodes.ViewModels
{
    using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

    public class QueueReasonCodeCategoryViewModels<T> : IReasonCodes, INotifyPropertyChanged
    {
        public QueueReasonCodeCategoriesView ReasonCodeView { get; set; }

        public QueueReasonCodeCategoryViewModels(List<T> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf)
        {
            // In optional single-selection mode, the first category and its first reason are
            // renamed in place on the caller's objects to serve as the placeholder.
            if (!forceSelection && !multiSelection)
            {
                if (reasonCodes != null && reasonCodes.Any())
                {
                    ReasonCodes firstCategory = reasonCodes.FirstOrDefault() as ReasonCodes;
                    if (firstCategory != null)
                    {
                        firstCategory.Category = langconf.NoReasonCodeSelectedCategory;
                        var firstReason = firstCategory.Reasons.FirstOrDefault();
                        if (firstReason != null)
                        {
                            firstReason.Reason = langconf.NoReasonCodeSelected;
                        }
                    }
                }
            }

            Reasons = reasonCodes;
            // Clears every check mark on the shared reason objects so the tree starts with nothing
            // checked; the cast requires T to be ReasonCodes.
            foreach (var reason in (Reasons as List<ReasonCodes>).SelectMany(reasonCode => reasonCode.Reasons))
            {
                reason.IsChecked = false;
            }

            ForceSelection = forceSelection;
            // The button starts enabled only when selection is optional.
            ButtonEnabled = !forceSelection;
            MultiSelection = multiSelection;
            ReasonCodeView = new QueueReasonCodeCategoriesView(multiSelection);
            ReasonCodeView.DataContext = this;
            ReasonCodeView.OnSelectedReasonCode += HasSelecedReasonCode;
            // Runs on every size change but acts only while the view is visible.
            ReasonCodeView.SizeChanged += VisibilityChanged;
        }

        /// <summary>
        /// In optional single-selection mode with at least one category, asks the view to select
        /// category 0 (the placeholder) unless the view's NoReason is already set.
        /// </summary>
        private void VisibilityChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            if (ReasonCodeView.IsVisible)
            {
                if (!ForceSelection)
                {
                    if (!MultiSelection)
                    {
                        if (Reasons.Any())
                        {
                            if (ReasonCodeView.NoReason == null)
                            {
                                ReasonCodeView.ForceCategorySelect(0, true);
                            }
                        }
                    }
                }
            }
        }
        public bool ForceSelection { get; set; }

        private void HasSelecedReasonCode(object sender, EventArgs e)
        {
            // With forced selection, at least one reason must be checked; otherwise the button
            // stays enabled.
            ButtonEnabled = !ForceSelection || (GetReasonCodes()).Any();
        }

        /// <summary>
        /// Called by the callback panel to fit the tree below its tab header.
        /// </summary>
        public void SetMaxHeight(double height)
        {
            ReasonCodeView.ReasonCodeTree.MaxHeight = height;
        }

        private List<T> reasons;

        public List<T> Reasons
        {
            get
            {
                return reasons;
            }

            set
            {
                reasons = value;
                OnPropertyChanged("Reasons");
            }
        }

        public UserControl ReasonCodeUserControl => ReasonCodeView;

        private bool buttonEnabled;
        private bool multiSelection;

        public bool ButtonEnabled
        {
            get
            {
                return buttonEnabled;
            }

            set
            {
                buttonEnabled = value;
                OnPropertyChanged("ButtonEnabled");
            }
        }

        public bool MultiSelection
        {
            get
            {
                return multiSelection;
            }

            set
            {
                multiSelection = value;
                OnPropertyChanged("MultiSelection");
            }
        }

        /// <summary>
        /// Stored as given; this panel neither reads nor derives these values.
        /// </summary>
        public Agent.ChannelResult ChannelResult { get; set; }

        public bool IsPostponing { get; set; }

        /// <summary>
        /// In optional single-selection mode, a checked placeholder means no reason, so an empty
        /// list is returned.
        /// </summary>
        public List<string> GetReasonCodes()
        {
            var categories = Reasons as List<ReasonCodes>;
            if (!MultiSelection && !ForceSelection)
            {
                if (categories != null)
                {
                    var firstCategory = categories.FirstOrDefault();
                    var firstCategoryReasons = firstCategory?.Reasons;
                    if (firstCategoryReasons != null && firstCategoryReasons.Any() && firstCategoryReasons.First().IsChecked) return new List<string>();
                }
            }
            // Pairs each reason with its category and keeps the checked ones; e.g. a checked
            // "Quote" under "Sales" becomes "Sales:Quote".
            return categories.SelectMany(reasonCode => reasonCode.Reasons, (reasonCode, reason) => new { reasonCode, reason })
                .Where(c => c.reason.IsChecked)
                .Select(c => (c.reasonCode?.Category + ":" + c.reason?.Reason)).ToList();
        }

        /// <summary>
        /// This panel has no postpone chooser, so the duration is always zero.
        /// </summary>
        public TimeSpan GetPostponeTime()
        {
            return TimeSpan.Zero;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies bindings using the property name passed as a literal by each setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
