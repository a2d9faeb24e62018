/*
 * WPF user control whose code-behind only builds its XAML-defined content and writes a low-level
 * log entry when the answer button is clicked. The click does nothing else.
 */
using System.Windows.Controls;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.SwitchChat
{
    /// <summary>
    /// Interaction logic for NewChatWindow.xaml
    /// </summary>
    public partial class NewChatWindow : UserControl
    {
        public NewChatWindow()
        {
            InitializeComponent();
        }

        private void AnswerButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Log.LogOkLowLevel("NewChatWindow", "AnswerButton_OnClick");
        }
    }
}
