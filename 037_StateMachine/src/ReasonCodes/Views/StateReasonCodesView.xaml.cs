/*
 * Shows state reason codes in RadioList and raises OnReasonCodeClick when one is clicked. Each
 * time the view becomes visible, it focuses the list, waits 150 ms, focuses it again and injects a
 * Tab press and release so keyboard focus lands inside.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace StateMachine.ReasonCodes.Views
{
    public partial class StateReasonCodesView : UserControl
    {
        private const int VK_TAB = 0x09;

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        private const uint KEYEVENTF_EXTENDEDKEY = 1;
        private const uint KEYEVENTF_KEYUP = 2;

        public StateReasonCodesView()
        {
            InitializeComponent();
            IsVisibleChanged += OnVisibilityChanged;
        }

        async void OnVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (IsVisible)
                {
                    RadioList?.Focus();
                    await Task.Delay(150);
                    // Focus is requested again after the delay, in case it moved while the await
                    // was pending, just before the injected Tab is sent.
                    RadioList?.Focus();
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY, 0);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                }
            }
            catch { }
        }

        #region ReasonCodeClicked
        private void ReasonCodeClicked(object sender, RoutedEventArgs e)
        {
            EventHandler handler = OnReasonCodeClick;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnReasonCodeClick;
        #endregion
    }
}
