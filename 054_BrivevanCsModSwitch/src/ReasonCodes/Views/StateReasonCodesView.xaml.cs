/*
 * Code-behind that forwards each click from its reason-code controls to the OnReasonCodeClick
 * event.
 */
using Brivevan.Cs.Mod.Switch.ReasonCodes.ViewModels;
using System;
using System.Windows.Controls;

namespace Brivevan.Cs.Mod.Switch.ReasonCodes.Views
{
    /// <summary>
    /// Interaction logic for StateReasonCodesView.xaml
    /// </summary>
    public partial class StateReasonCodesView : UserControl
    {

        public StateReasonCodesView()
        {
            InitializeComponent();
        }

        public event EventHandler OnReasonCodeClick;

        private void ReasonCodeClicked(object sender, System.Windows.RoutedEventArgs e)
        {

            // The sender is this view and the arguments are empty, so subscribers learn only that
            // a click happened, not which item.
            OnReasonCodeClick?.Invoke(this, EventArgs.Empty);

        }
    }
}
