/*
 * Presents only the postpone-time chooser as an IReasonCodes panel. The constructor builds the
 * view, binds it to this object, labels the optional button Postpone and fills the preset list.
 * Whenever the view's visibility changes, the view selects its first entry. Callers read the
 * choice through GetPostponeTime, which prefers a checked custom date and time over the radio
 * presets. The remaining interface members return fixed values: Failed, an empty list, and true
 * for IsPostponing.
 */
using System;
using System.Collections.Generic;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using System.Windows.Controls;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using StateMachine.ReasonCodes.Views;

namespace StateMachine.ReasonCodes.ViewModels
{
    public class PostponeViewModel : IReasonCodes, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName would supply the name, but the setters here pass it explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public CallbackPostponeView ReasonCodeView { get; set; }

        public IReasonCodeLang ReasonCodeLang { get; set; }

        public Button ButtonFinish { get; set; }

        public PostponeViewModel(IReasonCodeLang langconf, Button button = null)
        {
            ReasonCodeView = new CallbackPostponeView(langconf.CustomTimeLabel);
            // Binds the view to this object, so ButtonEnabled and PostponeTime reach it through
            // change notifications.
            ReasonCodeView.DataContext = this;
            // Starts enabled; nothing in this class sets it to false.
            ButtonEnabled = true;
            // The labels must be stored before the button text and the presets below read them.
            ReasonCodeLang = langconf;
            if (button != null)
            {
                ButtonFinish = button;
                ButtonFinish.Content = ReasonCodeLang.Postpone;
            }

            // Same order as the cases in GetPostponeTime: index 0 is 30 seconds, index 7 is one
            // day.
            PostponeTime = new List<string>() { "30 " + ReasonCodeLang.Seconds, "5 " + ReasonCodeLang.Minutes, "10 " + ReasonCodeLang.Minutes, "20 " + ReasonCodeLang.Minutes, "30 " + ReasonCodeLang.Minutes, "1 " + ReasonCodeLang.Hour, "2 " + ReasonCodeLang.Hours, "1 " + ReasonCodeLang.Day };
            ReasonCodeView.IsVisibleChanged += OnVisible;
        }
        /// <summary>
        /// Fires on both showing and hiding, so the first preset is reselected each time the view
        /// reappears.
        /// </summary>
        private void OnVisible(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            ReasonCodeView.SelectFirst();
        }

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
        /// A postpone-only panel has no call result, so reads always give Failed and writes are
        /// ignored.
        /// </summary>
        public Agent.ChannelResult ChannelResult
        {
            get
            {
                return Agent.ChannelResult.Failed;
            }

            set
            {
                //Nothing here
            }
        }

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

        /// <summary>
        /// Explicit implementation: through IReasonCodes this panel always counts as postponing,
        /// and assignments are ignored.
        /// </summary>
        bool IReasonCodes.IsPostponing { get => true; set { } }

        /// <summary>
        /// A checked custom time gives the span from now to the picked day at the picked hour and
        /// minute, or five minutes ahead if either picker is empty. Otherwise the selected preset
        /// is used, and nothing selected gives TimeSpan.Zero.
        /// </summary>
        public TimeSpan GetPostponeTime()
        {
            int index = -1;
            bool isCustomTime = false;
            TimeSpan customTime = TimeSpan.Zero;
            ReasonCodeView.Dispatcher.Invoke((Action)(() =>
            {
                if (ReasonCodeView != null)
                {
                    if (ReasonCodeView.CustomTimeCheckBox.IsChecked != null)
                    {
                        isCustomTime = (bool)ReasonCodeView.CustomTimeCheckBox.IsChecked;

                        if (isCustomTime)
                        {
                            DateTime customDate = DateTime.Now.AddMinutes(5);
                            if (ReasonCodeView.DatePicker.SelectedDate != null && ReasonCodeView.TimePicker.Value != null)
                            {
                                DateTime date = (DateTime)ReasonCodeView.DatePicker.SelectedDate;
                                DateTime time = (DateTime)ReasonCodeView.TimePicker.Value;
                                customDate = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);
                            }
                            customTime = customDate.Subtract(DateTime.Now);
                        }
                    }

                    index = ReasonCodeView.PostponeRadioButtonList.SelectedIndex;
                }
            }));


            if (isCustomTime)
            {
                return customTime;
            }
            else
            {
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
                    default:
                        return TimeSpan.Zero;
                }
            }
        }



        /// <summary>
        /// No reason codes are collected here, so callers always get an empty list.
        /// </summary>
        public List<string> GetReasonCodes()
        {
            return new List<string>();
        }
    }
}
