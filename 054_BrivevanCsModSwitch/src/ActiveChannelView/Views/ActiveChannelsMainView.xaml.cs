/*
 * Builds the view model from the state machine, caller lookup, history form, statistics URL and
 * language, and makes it the data context. It then fills the control's resources with localized
 * tooltip texts. SetRequiresAttentionDelegate later hands a callback to whichever view model is
 * the data context at that moment.
 */
using System.Windows.Controls;
using StateMachine;

using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.ViewModels;
using Brivevan.Cs.Mod.Switch.ContactCenter;

namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.Views
{
    /// <summary>
    /// Interaktionslogik for ActiveChannelsMainView.xaml
    /// </summary>
    public partial class ActiveChannelsMainView : UserControl
    {
        private ActiveChannelsViewModel activeChannelsViewModel;

        public ActiveChannelsViewModel ActiveChannelsViewModel
        {
            get => activeChannelsViewModel;
            set => activeChannelsViewModel = value;
        }

        public ActiveChannelsMainView(StateMachine.StateMachine statemachine, ICallerLookup lookup, HistoryForm history, string statUrl, IActiveChannelLanguage activeChannelLanguage)
        {
            // DataContext is assigned before InitializeComponent so that bindings parsed from the
            // markup find the view model straight away.
            activeChannelsViewModel = new ActiveChannelsViewModel(statemachine, lookup, activeChannelLanguage, history, statUrl);
            this.DataContext = activeChannelsViewModel;

            InitializeComponent();
            // Localize runs after InitializeComponent, so these entries overwrite any same-named
            // resources the markup declares. Being public, it can be called again to switch
            // language.
            this.Localize(activeChannelLanguage);
        }

        public void Localize(IActiveChannelLanguage activeChannelLanguage)
        {
            // Buttons tooltips
            this.Resources["AnswerVoiceText"] = activeChannelLanguage.AnswerVoiceText;
            this.Resources["AnswerChatText"] = activeChannelLanguage.AnswerChatText;
            this.Resources["AnswerMailText"] = activeChannelLanguage.AnswerMailText;
            this.Resources["AcceptCallbackText"] = activeChannelLanguage.AcceptCallbackText;
            this.Resources["DialCallbackText"] = activeChannelLanguage.DialCallbackText;
            this.Resources["CallDialoutTest"] = activeChannelLanguage.CallDialout;
            this.Resources["CallbackMessagePlayToolTip"] = activeChannelLanguage.CallbackMessagePlayToolTip;
            this.Resources["CallbackMessageStopToolTip"] = activeChannelLanguage.CallbackMessageStopToolTip;
            this.Resources["CustomCallbackNumberToolTip"] = activeChannelLanguage.CustomCallbackNumberToolTip;

            // Lookup & History tooltip
            Resources["HistoryTooltip"] = activeChannelLanguage.HistoryTooltip;
            Resources["LookupTooltip"] = activeChannelLanguage.LookupTooltip;
            
        }

        /// <summary>
        /// This reads the view model from DataContext rather than from the ActiveChannelsViewModel
        /// property, and the two can differ once either is reassigned. If DataContext is not an
        /// ActiveChannelsViewModel, the callback is dropped without notice.
        /// </summary>
        public void SetRequiresAttentionDelegate(RequiresAttention ra)
        {
            if(DataContext is ActiveChannelsViewModel viewModel)
            {
                viewModel.RequiresAttention = ra;
            }
        }

    }
}
