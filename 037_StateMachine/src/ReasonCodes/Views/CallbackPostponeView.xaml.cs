/*
 * Shows postpone-time choices under a label whose text comes from the constructor, and raises
 * OnSelectedPostponeTime when a time is picked. Each time the view becomes visible it sends a
 * synthetic Tab key to move keyboard focus into it. SelectFirst can preselect the first choice
 * from any thread.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Xceed.Wpf.Toolkit;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace StateMachine.ReasonCodes.Views
{
    public partial class CallbackPostponeView : UserControl
    {
        private const int VK_TAB = 0x09;

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        private const uint KEYEVENTF_EXTENDEDKEY = 1;
        private const uint KEYEVENTF_KEYUP = 2;

        public CallbackPostponeView(string customTime)
        {
            InitializeComponent();
            ReasonLabel.Content = customTime;
            IsVisibleChanged += OnVisibilityChanged;
        }

        async void OnVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Errors are swallowed here because an exception escaping an async void handler would
            // be rethrown on the dispatcher.
            try
            {
                if (IsVisible)
                {
                    // After a 50 ms pause, a Tab press and release are injected into the system
                    // input queue. They go to whichever window holds keyboard focus at that
                    // moment.
                    await Task.Delay(50);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY, 0);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                }
            }
            catch { }
        }

        public void SelectFirst()
        {
            Dispatcher.Invoke(() =>
            {
                // With no items the selection is left untouched rather than set to an index that
                // does not exist.
                if (PostponeRadioButtonList.HasItems)
                {
                    PostponeRadioButtonList.SelectedIndex = 0;
                }
            });
        }

        #region OnSelectedPostponeTime
        private void PostponeTimeSelected(object sender, RoutedEventArgs e)
        {
            EventHandler handler = OnSelectedPostponeTime;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnSelectedPostponeTime;
        #endregion

    }      
}
