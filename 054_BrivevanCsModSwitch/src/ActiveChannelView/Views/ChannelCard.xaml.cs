/*
 * Channel card control that exposes two bindable string properties for its history and lookup
 * tooltips. It also hooks the PropertyChanged event of the first ChannelModel it receives as data
 * context.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Models;

namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.Views
{
    /// <summary>
    /// Interaction logic for ChannelCard.xaml
    /// </summary>
    public partial class ChannelCard
    {

        /// <summary>
        /// These static registrations back the HistoryTooltip and LookupTooltip wrappers below,
        /// which makes both properties bindable from markup.
        /// </summary>
        public static DependencyProperty historyTooltip =
        DependencyProperty.Register(nameof(HistoryTooltip), typeof(string), typeof(ChannelCard));

        public static DependencyProperty lookupTooltip =
            DependencyProperty.Register(nameof(LookupTooltip), typeof(string), typeof(ChannelCard));

        public ChannelCard()
        {
            InitializeComponent();

            this.DataContextChanged += OnDataContextSet;
        }

        private void OnDataContextSet(object sender, DependencyPropertyChangedEventArgs e)
        {
            var model = e.NewValue as ChannelModel;
            if (model != null)
            {
                model.PropertyChanged += OnPropertyChanged;
                // The handler detaches itself after the first ChannelModel arrives, so later
                // DataContext changes add no further subscriptions. A context that is not a
                // ChannelModel leaves the handler attached and waiting.
                this.DataContextChanged -= OnDataContextSet;
            }
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        public string HistoryTooltip
        {
            get => (string)GetValue(historyTooltip);
            set => SetValue(historyTooltip, value);
        }

        public string LookupTooltip
        {
            get => (string)GetValue(lookupTooltip);
            set => SetValue(lookupTooltip, value);
        }
    }
}
