/*
 * Code-behind for the agent overview. It builds an AgentOverviewViewModel from the state machine,
 * target manager, language and filter settings, and puts the localized filter text into the
 * resources. It plays the SearchIn and SearchOut storyboards when the search opens or closes. It
 * also stops key events from travelling past the agent list box.
 */
using StateMachineHelpers = StateMachine.StateMachineHelpers;

using System.Windows.Controls;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using StateMachine;

namespace Brivevan.Cs.Mod.Switch.AgentOverview.Views
{
    /// <summary>
    /// Interaction logic for AgentOverviewMainView.xaml
    /// </summary>
    public partial class AgentOverviewMainView : UserControl
    {
        public AgentOverviewMainView(StateMachine.StateMachine statemachine, 
            StateMachineHelpers.DestinationTargetManager targetManager, bool sameQueuesOnly, 
            IAgentOverviewLanguage langconf, IAgentOverviewFilterConfig agentOverviewFilterConfig)
        {
            InitializeComponent();
            // The view passes itself to the view model after InitializeComponent, so the named
            // elements already exist by then.
            DataContext = new AgentOverviewViewModel(statemachine, targetManager, sameQueuesOnly, langconf, agentOverviewFilterConfig, this);
            Localize(langconf);
        }

        public void Localize(IAgentOverviewLanguage lang)
        {
            // Stored as a resource so the XAML can look up the localized text under the key
            // AgentFilterText.
            Resources["AgentFilterText"] = lang.FilterText;
        }

        private void SearchOpened(object sender, RoutedEventArgs e)
        {
            Storyboard searchinanimation = (Storyboard)Resources["SearchIn"];
            // The storyboard starts as controllable on this control. Focus then moves to SearchBox
            // with the caret at position 0.
            searchinanimation.Begin(this, true);
            SearchBox.Focus();
            SearchBox.CaretIndex = 0;
        }

        private void SearchClosed(object sender, RoutedEventArgs e)
        {
            Storyboard searchinanimation = (Storyboard)Resources["SearchOut"];
            searchinanimation.Begin(this, true);
        }

        private void OnSearchBoxClicked(object sender, RoutedEventArgs e)
        {
            // When the view model reports that the watermark is showing, a click that leaves the
            // caret anywhere other than 0 moves it back to 0, so typing starts at the front.
            if (SearchBox?.CaretIndex != 0)
            {
                if (this.DataContext is AgentOverviewViewModel vm)
                {
                    if (vm.IsWaterMark)
                    {
                        if (SearchBox != null)
                        {
                            SearchBox.CaretIndex = 0;
                        }
                    }
                }
            }
        }

        private void AgentListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key event that reaches these handlers is marked handled, so it is not routed
            // any further.
            e.Handled = true;
        }

        private void AgentListBox_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
    }
}
