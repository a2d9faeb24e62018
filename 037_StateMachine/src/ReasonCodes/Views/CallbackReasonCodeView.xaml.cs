/*
 * Hosts callback reason codes on a tab control and raises CallbackReasonClicked when a reason is
 * chosen by mouse or keyboard. It raises OnTabSelectionChanged whenever the tab selection changes.
 * A preview key handler, attached each time the view becomes visible, turns Space and Return into
 * checking the focused radio button, and turns Left into a jump from the second tab back to the
 * first. On becoming visible the view also focuses the callback list and injects a Tab key after
 * 50 ms.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Runtime.InteropServices;

namespace StateMachine.ReasonCodes.Views
{
    public partial class CallbackReasonCodeView : UserControl
    {
        private const int VK_TAB = 0x09;
        private const int VK_DOWN = 0x28;

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        private const uint KEYEVENTF_EXTENDEDKEY = 1;
        private const uint KEYEVENTF_KEYUP = 2;

        public CallbackReasonCodeView()
        {
            InitializeComponent();
            IsVisibleChanged += OnVisibilityChanged;
        }

        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            // Any exception in this handler is swallowed, including the one raised when Left is
            // pressed while no tab is selected.
            try
            {
                // Space or Return checks whichever radio button holds keyboard focus. Only on
                // TabItem1 does the key also count as choosing a callback reason.
                if (e.Key == Key.Space || e.Key == Key.Return)
                {
                    var item = ReasonCodeTabControl.SelectedItem as TabItem;
                    if (item != null)
                    {
                        var rb = Keyboard.FocusedElement as RadioButton;
                        if (rb != null)
                        {
                            rb.IsChecked = true;
                        }

                        if (item.Name == "TabItem1")
                        {
                            if (e.Key == Key.Return)
                            {
                                // Return is marked handled so it stops here, while Space carries
                                // on to the focused control as usual.
                                e.Handled = true;
                            }

                            CallbackReasonClicked?.Invoke(this, EventArgs.Empty);
                        }
                    }
                }
                else if (e.Key == Key.Left)
                {
                    var current = ReasonCodeTabControl.SelectedItem as TabItem;
                    // Left acts only on TabItem2, moving back to the first tab; on other tabs the
                    // key passes through.
                    if (current.Name == "TabItem2")
                    {
                       ReasonCodeTabControl.SelectedIndex = 0;
                    }
                }
            }
            catch { }
        }
        async void OnVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (IsVisible)
                {
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however often the view is shown again.
                    PreviewKeyDown -= OnKeyDownHandler;
                    PreviewKeyDown += OnKeyDownHandler;
                    // The list is focused first so the injected Tab starts from the list's place
                    // in the tab order.
                    CallbackRadioButtonList?.Focus();
                    await Task.Delay(50);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY, 0);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                }
            }
            catch { }
        }
        #region OnCallbackReasonClicked
        private void CallbackReasonCodeClicked(object sender, RoutedEventArgs e)
        {
            CallbackReasonClicked?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CallbackReasonClicked;
        #endregion
        
        #region TabSelectionChanged

        private void TabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnTabSelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnTabSelectionChanged;
        #endregion
    }
}
