using Brivevan.Cs.Mod.Switch.ReasonCodes.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.ComponentModel;

namespace Brivevan.Cs.Mod.Switch.ReasonCodes.ViewModels
{

    /// <summary>
    /// ViewModel for callback processenings.
    /// </summary>
    /// <typeparam name="T">Type of reason to show (currently string [text] and class ReasonCodeItem [items inherited from system database table])</typeparam>
    public class CallBackReasonCodeViewModel<T> : IReasonCodes, INotifyPropertyChanged
    {

        /// <summary>
        /// View for the user.
        /// </summary>
        public CallbackReasonCodeView ReasonCodeView { get; }

        /// <summary>
        /// ViewModel for the queue reason codes.
        /// </summary>
        public IReasonCodes QueueViewModel { get; set; }

        /// <summary>
        /// View for when postponing callback process.
        /// </summary>
        public CallbackPostponeView CallbackPostponeView { get; set; }

        /// <summary>
        /// Get hold of language texts.
        /// </summary>
        private IReasonCodeLang ReasonCodeLang;

        /// <summary>
        /// List of reasons to show to the users.
        /// </summary>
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
        private List<T> reasons;

        /// <summary>
        /// List of callback results.
        /// </summary>
        public List<string> CallbackReasons
        {
            get
            {
                return callbackReasons;
            }

            set
            {
                callbackReasons = value;
                OnPropertyChanged("CallbackReasons");
            }
        }
        private List<string> callbackReasons;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="reasonCodeFor">Reason codes type sent to shwo</param>
        /// <param name="reasonCodes">List of Reason codes</param>
        /// <param name="forceSelection">True if user are forced to choose something else than success</param>
        /// <param name="multiSelection">True if user can select multiple choices</param>
        /// <param name="langconf">Set of langauge texts</param>
        public CallBackReasonCodeViewModel(ReasonCodeControl.ReasonCodeFor reasonCodeFor, List<T> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf)
        {
            // Create queue reason code viewer
            ReasonCodeView = new CallbackReasonCodeView();
            // CurrentWrapUpResult reads the view's radio list, so this must follow the view's
            // creation. With nothing selected it yields None and the button starts disabled.
            ButtonEnabled = !forceSelection && !(CurrentWrapUpResult == SwitchChannelCallbackStatusResult.None);

            // Save language
            ReasonCodeLang = langconf;

            // Set the more general objects
            this.Reasons = reasonCodes;
            // reasonCodes must not be null, since Any throws on null. SecretaryDialout never shows
            // queue codes, even when some are supplied.
            this.HasQueueReasonCodes = Reasons.Any() && reasonCodeFor != ReasonCodeControl.ReasonCodeFor.SecretaryDialout;
            // Forcing a choice applies only when there are codes to choose from; otherwise the
            // user could never confirm.
            this.forceSelection = forceSelection && HasQueueReasonCodes;
            this.multiSelection = multiSelection;




            // Any other ReasonCodeFor value leaves QueueViewModel null, and GetReasonCodes then
            // returns an empty list.
            switch (reasonCodeFor)
            {
                case ReasonCodeControl.ReasonCodeFor.Callback:

                    var queueViewModel = new QueueReasonCodeViewModel<T>(reasonCodes, forceSelection, multiSelection, langconf);
                    queueViewModel.ReasonCodeView.OnSelectedReasonCode += HasSelectedReasonCode;

                    QueueViewModel = queueViewModel;

                    break;

                case ReasonCodeControl.ReasonCodeFor.CallbackCategories:

                    var queueViewModelCategory = new QueueReasonCodeCategoryViewModels<T>(reasonCodes, forceSelection, multiSelection, langconf);
                    queueViewModelCategory.ReasonCodeView.ReasonCodeTree.MaxHeight = 233;
                    queueViewModelCategory.ReasonCodeView.OnSelectedReasonCode += HasSelectedReasonCode;

                    QueueViewModel = queueViewModelCategory;

                    break;
            }



            // Create create post pone callback viewer
            CallbackPostponeView = new CallbackPostponeView();

            // Changing the postpone time reruns the same button check as picking a reason code.
            CallbackPostponeView.OnSelectedPostponeTime += HasSelectedReasonCode;

            CallbackPostponeView.ReasonLabel.Content = ReasonCodeLang.CustomTimeLabel;

            // Add event handler when selecting callback control.
            ReasonCodeView.CallbackReasonClicked += this.OnCallbackReasonClicked;

            // Set header texts
            ReasonCodeView.TabItem1.Header = ReasonCodeLang.CallbackResultTab;
            // With no queue codes the second tab only ever holds the postpone view, so it is
            // titled for that from the start.
            if (!HasQueueReasonCodes)
            {
                ReasonCodeView.TabItem2.Header = ReasonCodeLang.PostponeTimeTab;
            }
            else
            {
                ReasonCodeView.TabItem2.Header = ReasonCodeLang.ReasonCodesTab;
            }

            // Init the result ChoiceButtonControl with callback results.
            CallbackReasons = new List<string>
            {
                ReasonCodeLang.Success,
                ReasonCodeLang.Busy,
                ReasonCodeLang.NoAnswer,
                ReasonCodeLang.PostponeBusy,
                ReasonCodeLang.PostponeNoAnswer
            };


            // Init the postpone ChoiceButtonControl with predefined times
            PostponeTime = new List<string>
            {
                $"30 {ReasonCodeLang.Seconds}",
                $"5 {ReasonCodeLang.Minutes}",
                $"10 {ReasonCodeLang.Minutes}",
                $"20 {ReasonCodeLang.Minutes}",
                $"30 {ReasonCodeLang.Minutes}",
                $"1 {ReasonCodeLang.Hour}",
                $"2 {ReasonCodeLang.Hours}",
                $"1 {ReasonCodeLang.Day}"
            };
        }

        /// <summary>
        /// Method executed when callback reason button is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCallbackReasonClicked(object sender, EventArgs e)
        {
            int index = 0;
            // Invoke blocks until the UI thread has run the delegate, so index and the tab state
            // are set before ButtonCheck runs.
            ReasonCodeView.Dispatcher.Invoke(new Action(() =>
            {
                index = ReasonCodeView.CallbackRadioButtonList.SelectedIndex;


                // if success, busy, noanswer
                if (index <= 2)
                {
                    IsPostponingCallback = false;
                    if (HasQueueReasonCodes)
                    {
                        ReasonCodeView.TabItem2.Header = ReasonCodeLang.ReasonCodesTab;
                        // Tab2 is switched between the queue view and the postpone view.
                        // GetNextCallbackTime only finds a time while the postpone view is shown.
                        ReasonCodeView.Tab2.Content = this.QueueViewModel.ReasonCodeViewTest;

                        if (!ReasonCodeView.TabItem2.IsEnabled)
                        {
                            ReasonCodeView.TabItem2.IsEnabled = true;
                        }
                        ReasonCodeView.TabItem2.IsSelected = true;
                    }
                    else
                    {
                        // Without queue codes these results need nothing more, so the second tab
                        // is disabled.
                        if (ReasonCodeView.TabItem2.IsEnabled)
                        {
                            ReasonCodeView.TabItem2.IsEnabled = false;
                        }
                    }
                }
                // postpone busy and postpone noanswer
                else if (index > 2)
                {
                    IsPostponingCallback = true;
                    ReasonCodeView.TabItem2.Header = ReasonCodeLang.PostponeTimeTab;
                    ReasonCodeView.Tab2.Content = this.CallbackPostponeView;
                    // Preselects the first preset (30 seconds), so postponing yields a non-zero
                    // time and can be confirmed without another click.
                    CallbackPostponeView.PostponeRadioButtonList.SelectedIndex = 0;


                    if (!ReasonCodeView.TabItem2.IsEnabled)
                    {
                        ReasonCodeView.TabItem2.IsEnabled = true;
                    }
                    ReasonCodeView.TabItem2.IsSelected = true;
                }
            }));

            // Must run after Tab2.Content is set, because GetNextCallbackTime checks which view
            // Tab2 holds.
            ButtonCheck();
        }

        private void HasSelectedReasonCode(object sender, EventArgs e)
        {
            ButtonCheck();
        }

        private void ButtonCheck()
        {
            // Enabled in three cases. A result other than postpone is chosen and choosing is not
            // forced. Or, when not postponing, at least one queue code is selected. Or, when
            // postponing, the time is non-zero.
            ButtonEnabled = (!forceSelection && CurrentWrapUpResult != SwitchChannelCallbackStatusResult.None && !IsPostponingCallback)
                || (!IsPostponingCallback && GetReasonCodes().Any())
                || (IsPostponingCallback && this.GetNextCallbackTime() != TimeSpan.Zero);
        }

        /// <summary>
        /// Determine if user is currently postponing callback.
        /// </summary>
        public bool IsPostponingCallback { get; set; }

        /// <summary>
        /// True if queue has error codes to show.
        /// </summary>
        public bool HasQueueReasonCodes { get; set; }

        /// <summary>
        /// show confirmation buttons. False if forced by config
        /// </summary>
        private bool forceSelection;
        private bool multiSelection;

        /// <summary>
        /// Time after postponing the callback.
        /// </summary>
        TimeSpan IReasonCodes.PostponeTime { get; set; }

        /// <summary>
        /// Predefined postpone times shown to the user.
        /// </summary>
        public List<string> PostponeTime
        {
            get
            {
                return postponeTime;
            }

            set
            {
                postponeTime = value;
                OnPropertyChanged("PostponeTime");
            }
        }
        private List<string> postponeTime;

        /// <summary>
        /// Get access to the inner reason code view.
        /// </summary>
        public UserControl ReasonCodeViewTest
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// True if enabled
        /// </summary>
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
        private bool buttonEnabled;

        /// <summary>
        /// Get current reaon codes
        /// </summary>
        /// <returns></returns>
        public List<string> GetReasonCodes()
        {
            if (this.QueueViewModel == null)
            {
                return new List<string>();
            }

            return this.QueueViewModel.GetReasonCodes();

        }

        /// <summary>
        /// Fetch currently selected callback wrapup result.
        /// </summary>
        public SwitchChannelCallbackStatusResult CurrentWrapUpResult
        {
            get
            {
                var index = -1;
                // Runs on the UI thread and blocks until index is read.
                ReasonCodeView.Dispatcher.Invoke(new Action(() =>
                {
                    index = ReasonCodeView?.CallbackRadioButtonList?.SelectedIndex ?? -1;
                }));

                // Index order must match the CallbackReasons list. Indexes 3 and 4, the postpone
                // entries, report Busy and NoAnswer as 1 and 2 do. The postponing itself is
                // tracked by IsPostponingCallback.
                if (index == 0)
                {
                    return SwitchChannelCallbackStatusResult.Success;
                }
                else if (index == 1)
                {
                    return SwitchChannelCallbackStatusResult.Busy;
                }
                else if (index == 2)
                {
                    return SwitchChannelCallbackStatusResult.NoAnswer;
                }
                else if (index == 3)
                {
                    return SwitchChannelCallbackStatusResult.Busy;
                }
                else if (index == 4)
                {
                    return SwitchChannelCallbackStatusResult.NoAnswer;
                }


                // Reached for -1 (no selection) or any index past the five results.
                return SwitchChannelCallbackStatusResult.None;
            }
            set
            {
                // Does nothing
            }
        }

        /// <summary>
        /// Callculates how long before setting channel to available again, using predefined times or custom defined time.
        /// </summary>
        public TimeSpan GetNextCallbackTime()
        {

            var index = -1;
            var isCustomTime = false;
            var customTime = TimeSpan.Zero;
            // Time stays zero unless Tab2 currently holds the postpone view.
            ReasonCodeView.Dispatcher.Invoke(new Action(() =>
            {
                if (ReasonCodeView.Tab2.Content is CallbackPostponeView callbackPostponeView)
                {
                    if (callbackPostponeView.CustomTimeCheckBox.IsChecked.HasValue)
                    {
                        isCustomTime = callbackPostponeView.CustomTimeCheckBox.IsChecked.Value;

                        // Build up custom DateTime to check against DateTime.Now
                        if (isCustomTime == true)
                        {
                            // Used when the date or time picker has no value: a custom time of
                            // five minutes from now.
                            var outTime = DateTime.Now.AddMinutes(5);

                            if (callbackPostponeView.DatePicker.SelectedDate.HasValue && callbackPostponeView.TimePicker.Value.HasValue)
                            {
                                var selectedDate = callbackPostponeView.DatePicker.SelectedDate.Value;
                                var selectedTime = callbackPostponeView.TimePicker.Value.Value;

                                // Seconds are dropped. For example, a chosen date with time 14:30
                                // built at 14:20:15 gives 9 min 45 s at the next line.
                                outTime = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, selectedTime.Hour, selectedTime.Minute, 0);
                            }

                            // Measured from the current time, so the result shrinks the longer the
                            // dialog stays open.
                            customTime = outTime.Subtract(DateTime.Now);
                        }
                    }

                    index = callbackPostponeView.PostponeRadioButtonList.SelectedIndex;
                }
            }));


            // A ticked custom-time box overrides whichever preset is selected.
            if (isCustomTime)
            {
                return customTime;
            }


            // Cases must follow the PostponeTime list order, from 30 seconds up to 1 day.
            switch (index)
            {
                case 0:
                    return new TimeSpan(0, 0, 0, 30);

                case 1:
                    return new TimeSpan(0, 0, 5, 0);

                case 2:
                    return new TimeSpan(0, 0, 10, 0);

                case 3:
                    return new TimeSpan(0, 0, 20, 0);

                case 4:
                    return new TimeSpan(0, 0, 30, 0);

                case 5:
                    return new TimeSpan(0, 1, 0, 0);

                case 6:
                    return new TimeSpan(0, 2, 0, 0);

                case 7:
                    return new TimeSpan(1, 0, 0, 0);

            }

            // No preset selected (-1), or an index past the eight presets. Zero keeps the confirm
            // button disabled while postponing.
            return TimeSpan.Zero;
        }

        /// <summary>
        /// When not useing DependncyObjcet need to use this action, should help with reaload of lists
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The name passed must match the property name exactly, or bound lists and the button
            // state won't refresh when replaced.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Event hanlders
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
