/*
 * Drives a two-tab callback result panel: the first tab picks how the callback ended, and the
 * second tab shows either the queue reason codes or a postpone-time chooser, depending on that
 * pick. The constructor builds the view, the nested list or category view model and the postpone
 * view, and wires their selection events to a single enable check (ButtonCheck). Meaning is
 * carried by radio indices: ChannelResult and GetPostponeTime map each list's selected index to a
 * result or a duration. The order of the CallbackReasons and PostponeTime lists must therefore
 * stay in step with those switches. Every read of a control goes through the view's Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using StateMachine.ReasonCodes.Views;
using System.ComponentModel;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace StateMachine.ReasonCodes.ViewModels
{
    public class CallBackReasonCodeViewModel<T> : IReasonCodes, INotifyPropertyChanged
    {
        public CallbackReasonCodeView ReasonCodeView { get; }

        /// <summary>
        /// Localized labels used for tab headers, the finish button text and the entries of both
        /// radio lists.
        /// </summary>
        private IReasonCodeLang ReasonCodeLang;

        /// <summary>
        /// Holds the nested list or category view model chosen by the constructor; it stays null
        /// for any reasonCodeFor other than Callback or CallbackCategories.
        /// </summary>
        public IReasonCodes QueueViewModel { get; set; }
        /// <summary>
        /// Created once in the constructor and placed into the second tab whenever a postponing
        /// result is picked.
        /// </summary>
        public CallbackPostponeView CallbackPostponeView { get; set; }
        /// <summary>
        /// Optional; when null, ChangeButtonFisnishContent leaves the label alone.
        /// </summary>
        public Button ButtonFinish { get; set; }

        public CallBackReasonCodeViewModel(ReasonCodeControl.ReasonCodeFor reasonCodeFor, List<T> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf, int postponeCount, int maxPostponeCount, Button button = null)
        {
            if (button != null) ButtonFinish = button;
            ReasonCodeView = new CallbackReasonCodeView();
            // ReasonCodeView must already exist here because ChannelResult reads its radio list;
            // if no result is selected yet, ChannelResult is Failed and the button starts disabled
            // even when selection is optional.
            ButtonEnabled = !forceSelection && ChannelResult != Agent.ChannelResult.Failed;

            ReasonCodeLang = langconf;
            Reasons = reasonCodes;
            // Queue reason codes count only when the list is non-empty and the panel is not for a
            // secretary dial-out; reasonCodes must not be null, since Any() is called on it.
            HasQueueReasonCodes = Reasons.Any() && reasonCodeFor != ReasonCodeControl.ReasonCodeFor.SecretaryDialout;
            // A positive maximum turns on the postpone counter; zero or less leaves the text and
            // tooltip empty and HasPostponeMax false.
            if (maxPostponeCount > 0)
            {
                hasPostponeMax = true;
                // With postponeCount 2 and maxPostponeCount 3 the text is the Postpone label
                // followed by "2 / 3".
                this.PostponeText = maxPostponeCount > 0 ? string.Format("{0} {1} / {2}", langconf.Postpone, postponeCount, maxPostponeCount) : langconf.Postpone;
                // Reaching or passing the maximum, e.g. 3 of 3, marks this as the last postpone
                // and switches the tooltip to MaxPostpones.
                if (maxPostponeCount <= postponeCount)
                {
                    LastPostpone = true;
                    postponeTooltip = langconf.MaxPostpones;
                }
                else
                {
                    postponeTooltip = langconf.PostponeStatus;
                }
            }
            // Forced selection applies only when there are queue reason codes to pick from, so an
            // empty list cannot block ButtonCheck; the nested view models still receive the raw
            // flag.
            this.forceSelection = forceSelection && HasQueueReasonCodes;
            this.multiSelection = multiSelection;
            switch (reasonCodeFor)
            {
                case ReasonCodeControl.ReasonCodeFor.Callback:
                    var listViewModel = new QueueReasonCodeViewModel<T>(reasonCodes, forceSelection, multiSelection, langconf);
                    listViewModel.ReasonCodeView.OnSelectedReasonCode += HasSelectedReasonCode;
                    QueueViewModel = listViewModel;
                    break;
                case ReasonCodeControl.ReasonCodeFor.CallbackCategories:
                    var categoriesViewModel = new QueueReasonCodeCategoryViewModels<T>(reasonCodes, forceSelection, multiSelection, langconf);
                    categoriesViewModel.ReasonCodeView.OnSelectedReasonCode += HasSelectedReasonCode;
                    // Caps the category tree below the tab header; with a view MaxHeight of 400
                    // and a header font size of 14 the tree gets 400 - (14 + 16) = 370.
                    categoriesViewModel.SetMaxHeight((ReasonCodeView.MaxHeight - (ReasonCodeView.TabItem1.FontSize + 16)));
                    QueueViewModel = categoriesViewModel;
                    break;
            }
            CallbackPostponeView = new CallbackPostponeView(langconf.CustomTimeLabel);
            CallbackPostponeView.OnSelectedPostponeTime += HasSelectedReasonCode;

            // Each change of callback result reconfigures the second tab through
            // OnCallbackReasonClicked.
            ReasonCodeView.CallbackReasonClicked += OnCallbackReasonClicked;
            ReasonCodeView.TabItem1.Header = ReasonCodeLang.CallbackResultTab;

            // Before any result is chosen, the second tab is titled for postponing when there are
            // no queue reason codes, otherwise for reason codes.
            if (!HasQueueReasonCodes)
            {
                ReasonCodeView.TabItem2.Header = ReasonCodeLang.PostponeTimeTab;
            }
            else
            {
                ReasonCodeView.TabItem2.Header = ReasonCodeLang.ReasonCodesTab;
            }
            // Order matters: indices 0 to 2 are the finishing results and 3 and 4 the postponing
            // ones, matching the index <= 2 test in OnCallbackReasonClicked and the ChannelResult
            // switch.
            CallbackReasons = new List<string>() { ReasonCodeLang.Success, ReasonCodeLang.Busy, ReasonCodeLang.NoAnswer, ReasonCodeLang.PostponeBusy, ReasonCodeLang.PostponeNoAnswer };
            // Same order as the cases in GetPostponeTime, so index 0 is 30 seconds and index 7 is
            // one day.
            PostponeTime = new List<string>() { "30 " + ReasonCodeLang.Seconds, "5 " + ReasonCodeLang.Minutes, "10 " + ReasonCodeLang.Minutes, "20 " + ReasonCodeLang.Minutes, "30 " + ReasonCodeLang.Minutes, "1 " + ReasonCodeLang.Hour, "2 " + ReasonCodeLang.Hours, "1 " + ReasonCodeLang.Day };
        }
        private string postponeText = "";
        private string postponeTooltip = "";
        private bool lastPostpone = false;
        private bool hasPostponeMax = false;

        private void OnCallbackReasonClicked(object sender, EventArgs e)
        {
            int index = -1;
            // Invoke runs synchronously on the view's thread, so the tab changes are finished
            // before ButtonCheck reads the controls again.
            ReasonCodeView.Dispatcher.Invoke((Action)(() =>
            {
                index = ReasonCodeView.CallbackRadioButtonList.SelectedIndex;
                // Indices 0 to 2 finish the call; an index of -1 (nothing selected) also lands in
                // this branch.
                if (index <= 2)
                {
                    // IsPostponing has to be set before ChangeButtonFisnishContent, which reads it
                    // to choose the Finish label.
                    IsPostponing = false;
                    ChangeButtonFisnishContent();
                    if (HasQueueReasonCodes)
                    {
                        ReasonCodeView.TabItem2.Header = ReasonCodeLang.ReasonCodesTab;
                        ReasonCodeView.Tab2.Content = QueueViewModel.ReasonCodeUserControl;
                        if (!ReasonCodeView.TabItem2.IsEnabled)
                        {
                            ReasonCodeView.TabItem2.IsEnabled = true;
                        }
                        ReasonCodeView.TabItem2.IsSelected = true;
                    }
                    else
                    {
                        // Without queue reason codes there is nothing to show in the second tab,
                        // so it is disabled.
                        if (ReasonCodeView.TabItem2.IsEnabled)
                        {
                            ReasonCodeView.TabItem2.IsEnabled = false;
                        }
                    }
                }
                else if (index > 2)
                {
                    // Indices 3 and 4 postpone: the second tab switches to the postpone view.
                    IsPostponing = true;
                    ReasonCodeView.TabItem2.Header = ReasonCodeLang.PostponeTimeTab;
                    ReasonCodeView.Tab2.Content = CallbackPostponeView;
                    // Preselecting the first preset (30 seconds) gives GetPostponeTime a non-zero
                    // value, so ButtonCheck enables the button straight away.
                    CallbackPostponeView.PostponeRadioButtonList.SelectedIndex = 0;
                    ChangeButtonFisnishContent();
                    if (!ReasonCodeView.TabItem2.IsEnabled)
                    {
                        ReasonCodeView.TabItem2.IsEnabled = true;
                    }
                    ReasonCodeView.TabItem2.IsSelected = true;
                }

            }));
            ButtonCheck();
        }

        /// <summary>
        /// Labels the external button Postpone or Finish to match IsPostponing.
        /// </summary>
        private void ChangeButtonFisnishContent()
        {
            if (ButtonFinish != null)
            {
                ButtonFinish.Content = IsPostponing ? ReasonCodeLang.Postpone : ReasonCodeLang.Finish;
            }
        }

        /// <summary>
        /// Shared handler for both reason code and postpone time selections.
        /// </summary>
        private void HasSelectedReasonCode(object sender, EventArgs e)
        {
            ButtonCheck();
        }

        private void ButtonCheck()
        {
            // Enabled when nothing restricts it (no forced selection, a valid result, not
            // postponing), or when finishing with at least one reason code, or when postponing
            // with a non-zero duration; e.g. forced selection with Success picked and no code
            // checked gives false, and checking a code makes it true.
            ButtonEnabled = !(forceSelection || ChannelResult == Agent.ChannelResult.Failed || IsPostponing) || (!IsPostponing && GetReasonCodes().Any()) || (IsPostponing && GetPostponeTime() != TimeSpan.Zero);
        }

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

        private List<string> callbackReasons;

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

        /// <summary>
        /// Set by OnCallbackReasonClicked and read by ButtonCheck and ChangeButtonFisnishContent;
        /// it raises no change notification.
        /// </summary>
        public bool IsPostponing { get; set; }

        private List<string> postponeTime;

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

        public UserControl ReasonCodeUserControl => ReasonCodeView;

        private bool forceSelection;
        private bool multiSelection;
        private bool buttonEnabled;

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

        /// <summary>
        /// Delegates to the nested view model; when there is none, it returns an empty list.
        /// </summary>
        public List<string> GetReasonCodes()
        {
            if (QueueViewModel == null) return new List<string>();
            return QueueViewModel.GetReasonCodes();
        }

        public string PostponeText
        {
            get
            {
                return postponeText;
            }
            set
            {
                postponeText = value;
                OnPropertyChanged("PostponeText");
            }
        }

        public string PostponeTooltip
        {
            get
            {
                return postponeTooltip;
            }
            set
            {
                postponeTooltip = value;
                OnPropertyChanged("PostponeTooltip");
            }
        }

        public bool LastPostpone
        {
            get
            {
                return lastPostpone;
            }
            set
            {
                lastPostpone = value;
                OnPropertyChanged("LastPostpone");
            }
        }
        public bool HasPostponeMax
        {
            get
            {
                return hasPostponeMax;
            }
            set
            {
                hasPostponeMax = value;
                OnPropertyChanged("HasPostponeMax");
            }
        }

        /// <summary>
        /// Derived from the selected callback radio button on every read; indices 1 and 3 both mean
        /// Busy and 2 and 4 both mean NoAnswer, so a postponing entry reports the same result as
        /// its finishing counterpart.
        /// </summary>
        public Agent.ChannelResult ChannelResult
        {
            get
            {
                int? index = -1;
                ReasonCodeView.Dispatcher.Invoke((Action)(() =>
                {
                    // The null-conditional reads leave index null if the view or list is missing,
                    // which falls to Failed just like -1.
                    index = ReasonCodeView?.CallbackRadioButtonList?.SelectedIndex;
                }));

                switch (index)
                {
                    case 0:
                        return Agent.ChannelResult.Success;
                    case 1:
                        return Agent.ChannelResult.Busy;
                    case 2:
                        return Agent.ChannelResult.NoAnswer;
                    case 3:
                        return Agent.ChannelResult.Busy;
                    case 4:
                        return Agent.ChannelResult.NoAnswer;
                    default:
                        return Agent.ChannelResult.Failed;
                }
            }

            // Assignments are ignored; the value always comes from the radio list.
            set
            {

            }
        }

        public bool HasQueueReasonCodes { get; set; }

        /// <summary>
        /// When the second tab shows the reason code list instead of the postpone view, the cast
        /// yields null, index stays -1 and the result is TimeSpan.Zero.
        /// </summary>
        public TimeSpan GetPostponeTime()
        {
            int index = -1;
            bool isCustomTime = false;
            TimeSpan customTime = TimeSpan.Zero;
            ReasonCodeView.Dispatcher.Invoke((Action)(() =>
            {
                CallbackPostponeView x = ReasonCodeView.Tab2.Content as CallbackPostponeView;
                if (x != null)
                {
                    // A null IsChecked is handled like unchecked, falling through to the presets.
                    if (x.CustomTimeCheckBox.IsChecked != null)
                    {
                        isCustomTime = (bool)x.CustomTimeCheckBox.IsChecked;

                        if (isCustomTime)
                        {
                            // Unless both a date and a time are picked, the custom time defaults
                            // to five minutes from now.
                            DateTime customDate = DateTime.Now.AddMinutes(5);
                            if (x.DatePicker.SelectedDate != null && x.TimePicker.Value != null)
                            {
                                DateTime date = (DateTime)x.DatePicker.SelectedDate;
                                DateTime time = (DateTime)x.TimePicker.Value;
                                // Takes the day from the date picker and the hour and minute from
                                // the time picker, with seconds set to zero.
                                customDate = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);
                            }
                            // Measured from the current moment, so the span shrinks the later this
                            // method is called.
                            customTime = customDate.Subtract(DateTime.Now);
                        }
                    }

                    index = x.PostponeRadioButtonList.SelectedIndex;
                }
            }));


            // A checked custom time overrides any preset selection.
            if (isCustomTime)
            {
                return customTime;
            }
            else
            {
                switch (index)
                {
                    case 0:
                        // TimeSpan arguments are days, hours, minutes, seconds: this is 30
                        // seconds.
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
                    // While postponing, a zero span makes ButtonCheck keep the button disabled.
                    default:
                        return TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Callers pass the property name as a string literal, so renaming a property means
        /// updating that string too.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
