/*
 * WPF code-behind for the queue overview. The constructor builds a QueueOverviewViewModel, handing
 * it this view, and sets it as the DataContext for the XAML bindings. The remaining handlers cover
 * view-only behaviour: they play the SearchIn and SearchOut storyboards, keep the caret at the
 * start while the watermark shows, hide the admin queues control and swallow key events on the
 * agent list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Brivevan.Cs.Mod.Switch.AdministerQueues;
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.QueueOverview.Views
{
    /// <summary>
    /// Interaction logic for QueueOverviewMainView.xaml
    /// </summary>
    public partial class QueueOverviewMainView : UserControl
    {
        private QueueOverviewViewModel queueOverviewViewModel;

        public QueueOverviewViewModel QueueOverviewViewModel
        {
            get
            {
                return queueOverviewViewModel;
            }
            set
            {
                queueOverviewViewModel = value;
            }
        }

        public QueueOverviewMainView(StateMachine.StateMachine statemachine, StateMachine.StateMachineHelpers.DestinationTargetManager targetManager, IQueueOverviewLanguage queueOverviewLanguage, AdministerQueuesWindow adminQueues, IConfig config, IQueueOverviewFilterConfig queueOverviewFilterConfig)
        {
            InitializeComponent();

            QueueOverviewViewModel = new QueueOverviewViewModel(statemachine, targetManager, queueOverviewLanguage, adminQueues, this, config, queueOverviewFilterConfig);
            DataContext = QueueOverviewViewModel;
            // Admin queues are hidden only when the state machine reports a contact center and the
            // config asks for removal. Otherwise false is passed and the control keeps its XAML
            // visibility.
            AdminQueuesVisibility(statemachine.IsContactCenter ? config.RemoveAdministrateQueues : false);
        }

        private void OnUpdateShowAllQueueFilter(object sender, EventArgs e)
        {
            queueOverviewViewModel.ShowAllQueuesFilter();
        }

        private void AdminQueuesVisibility(bool removeAdministrateQueues)
        {
            // Only collapses the control; a false argument leaves its visibility untouched rather
            // than showing it.
            if(removeAdministrateQueues)
            {
                AdminQueues.Visibility = Visibility.Collapsed;
            }
        }

        void SearchOpened(object sender, RoutedEventArgs e)
        {
            var storyboard = this.Resources["SearchIn"] as Storyboard;
            // Passing true makes the storyboard controllable. Focus then moves to the search box
            // with the caret at the start.
            storyboard.Begin(this, true);
            SearchBox.Focus();
            SearchBox.CaretIndex = 0;
        }

        void SearchClosed(object sender, RoutedEventArgs e)
        {
            var storyboard = this.Resources["SearchOut"] as Storyboard;
            storyboard.Begin(this, true);
        }

        /// <summary>
        /// If the user click somewhere in the watermark, the cursor should stay at the beginning.
        /// </summary>
        private void OnSearchBoxClicked(object sender, RoutedEventArgs e)
        {
            //On the first change of the SelectionChanged event the current selected index is 0
            if (SearchBox?.CaretIndex != 0)
            {
                //It should stay on 0 if the watermark is still visible
                if ((DataContext as QueueOverviewViewModel)?.IsWaterMark ?? false)
                {
                    if (SearchBox != null)
                    {
                        SearchBox.CaretIndex = 0;
                    }
                }
            }
        }

        private void AgentListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key event handled keeps later routed handlers that skip handled events
            // from acting on it.
            e.Handled = true;
        }

        private void AgentListBox_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
    }
}
