/*
 * Backs a reason-code selection view: the constructor builds the view with the multi-selection
 * flag, makes itself the view's data context and subscribes to its selection and size events.
 * Selection events recompute ButtonEnabled, and size changes may pre-select the first category.
 * GetReasonCodes turns the checked reasons into category-prefixed strings. The ForceSelection,
 * MultiSelection and Reasons values set at construction steer all three paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Brivevan.Cs.Mod.Switch.ReasonCodes.Models;
using Brivevan.Cs.Mod.Switch.ReasonCodes.Views;
using Brivevan.Cs.Lib.Controller.Language;
using Brivevan.Cs.Mod.Switch.Lang;
using Brivevan.Cs.Lib.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Brivevan.Cs.Mod.Switch.ReasonCodes.ViewModels
{
    public class QueueReasonCodeCategoryViewModels<T> : IReasonCodes, INotifyPropertyChanged
    {

        public Views.QueueReasonCodeCategoriesView ReasonCodeView { get; set; }

        public QueueReasonCodeCategoryViewModels(List<T> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf)
        {


            Reasons = reasonCodes;
            ForceSelection = forceSelection;

            // With forced selection the button starts disabled and stays so until
            // HasSelecedReasonCode finds a checked reason.
            ButtonEnabled = !forceSelection;
            MultiSelection = multiSelection;

            ReasonCodeView = new Views.QueueReasonCodeCategoriesView(multiSelection);

            ReasonCodeView.DataContext = this;

            ReasonCodeView.OnSelectedReasonCode += HasSelecedReasonCode;

            ReasonCodeView.SizeChanged += VisibilityChanged;

        }

        /// <summary>
        /// Runs on size changes, not on visibility events. It acts only while the view is visible,
        /// selection is neither forced nor multiple, at least one reason exists and NoReason is
        /// null; then it asks the view to select category index 0.
        /// </summary>
        private void VisibilityChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.ReasonCodeView.IsVisible == true)
            {

                    if (this.ForceSelection == false && this.MultiSelection == false)
                    {

                        if (Reasons.Any() && this.ReasonCodeView.NoReason == null)
                        {
                            ReasonCodeView.ForceCategorySelect(0, true);
                        }

                    }

            }
        }

        public bool ForceSelection { get; set; }

        private void HasSelecedReasonCode(object sender, EventArgs e)
        {

            // Enabled when selection is optional, or when GetReasonCodes returns at least one
            // checked reason.
            ButtonEnabled = ((ForceSelection == false) || GetReasonCodes().Any()
                );

        }

        private List<T> reasons;

        public List<T> Reasons
        {
            get { return reasons; }
            set
            {
                reasons = value;
                OnPropertyChanged("Reasons");
            }
        }

        public UserControl ReasonCodeViewTest
        {
            get
            {
                return ReasonCodeView;
            }
        }

        private bool buttonEnabled;
        public bool ButtonEnabled
        {
            get { return buttonEnabled; }
            set
            {
                buttonEnabled = value;
                OnPropertyChanged("ButtonEnabled");
            }
        }


        private bool multiSelection;
        public bool MultiSelection
        {
            get { return multiSelection; }
            set
            {
                multiSelection = value;
                OnPropertyChanged("MultiSelection");
            }
        }

        public SwitchChannelCallbackStatusResult CurrentWrapUpResult { get; set; }

        public bool IsPostponingCallback { get; set; }


        public TimeSpan PostponeTime { get; set; }

        /// <summary>
        /// Flattens each category's reasons, keeps the checked ones and formats each as
        /// Category:Reason, so a category "A" with checked reason "B" yields "A:B".
        /// </summary>
        public List<String> GetReasonCodes()
        {
            var reasonCodes = Reasons as List<Models.ReasonCodes>;
            // In non-forced single selection, a checked first reason in the first category gives
            // an empty result instead of that entry.
            if (!MultiSelection && !ForceSelection)
            {
                if (reasonCodes != null &&
                    reasonCodes.FirstOrDefault()?.Reasons is List<ReasonCode> reasons &&
                    reasons.Any() && reasons.First().IsChecked)
                {
                    return new List<string>();
                }
            }

            return reasonCodes
                .SelectMany(reasonCode => reasonCode?.Reasons, (reasonCode, reason) => new {reasonCode, reason})
                .Where(b => b.reason.IsChecked)
                .Select(b =>
                    $@"{b.reasonCode?.Category}:{b.reason?.Reason}")
                .ToList();

        }

        /// <summary>
        /// Always returns zero; no callback time is computed here.
        /// </summary>
        public TimeSpan GetNextCallbackTime()
        {

            return TimeSpan.Zero;

        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; every setter above calls it on
        /// each assignment.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }


}
