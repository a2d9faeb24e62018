/*
 * Code-behind for a list of reason-code checkboxes. Each click goes through HasSelected, which
 * remembers the last clicked checkbox. When the list is in single-selection mode and the same
 * checkbox is clicked twice in a row, it is checked again, so a click cannot clear the choice.
 * Every click then raises OnSelectedReasonCode so listeners can re-check the selection.
 */
using Brivevan.Cs.Mod.Switch.ReasonCodes.ViewModels;
using System;
using System.Windows.Controls;



namespace Brivevan.Cs.Mod.Switch.ReasonCodes.Views
{
    /// <summary>
    /// Interaction logic for QueueReasonCodeView.xaml
    /// </summary>
    public partial class QueueReasonCodeView : UserControl
    {
        /// <summary>
        /// Null until the first click, so the first click never re-checks anything.
        /// </summary>
        private CheckBox lastCheckBox = null;

        public QueueReasonCodeView()
        {
            InitializeComponent();
        }

        public event EventHandler OnSelectedReasonCode;

        private void HasSelected(object sender, System.Windows.RoutedEventArgs e)
        {
            var currentCheckBox = sender as CheckBox;
            if (lastCheckBox != null)
            {
                if (CheckBoxList != null)
                {
                    if (CheckBoxList.SelectionMode == System.Windows.Controls.SelectionMode.Single)
                    {
                        if (currentCheckBox != null)
                        {
                            // A second click on the same checkbox would uncheck it; setting
                            // IsChecked back to true keeps it checked.
                            if (Object.Equals(currentCheckBox, lastCheckBox))
                            {
                                if (currentCheckBox.IsChecked.HasValue && !currentCheckBox.IsChecked.Value)
                                {
                                    currentCheckBox.IsChecked = true;
                                }
                            }
                        }
                    }
                }
            }

            lastCheckBox = currentCheckBox;


            // Raised on every click, whether or not the checkbox was re-checked.
            OnSelectedReasonCode?.Invoke(this, EventArgs.Empty);
        }

    }
}
