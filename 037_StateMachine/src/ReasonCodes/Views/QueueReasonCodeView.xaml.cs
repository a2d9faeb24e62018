/*
 * Lists reason codes as check boxes in CheckBoxList and raises OnSelectedReasonCode after every
 * check-box event. In Single selection mode, HasSelected stops a click from unchecking the box
 * that was clicked just before. Each time the view becomes visible, a Tab key is injected after 50
 * ms to pull keyboard focus in.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Brivevan.Cs.Lib.Data;

namespace StateMachine.ReasonCodes.Views
{
    public partial class QueueReasonCodeView : UserControl
    {
        private const int VK_TAB = 0x09;
        private const int VK_DOWN = 0x28;

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        private const uint KEYEVENTF_EXTENDEDKEY = 1;
        private const uint KEYEVENTF_KEYUP = 2;

        public QueueReasonCodeView()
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
                    await System.Threading.Tasks.Task.Delay(50);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY, 0);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// This is the check box from the previous HasSelected call, and it is null until the first
        /// call.
        /// </summary>
        CheckBox lastCheckBox = null;
        #region HasSelected
        private void HasSelected(object sender, RoutedEventArgs e)
        {
            CheckBox clickedCheckBox = sender as CheckBox;

            if (lastCheckBox != null)
            {
                // Example: the user clicks box A, which becomes checked, then clicks A again,
                // which unchecks it. Because A equals lastCheckBox and is now false, it is set
                // back to true. The very first click never takes this path because lastCheckBox is
                // still null.
                if (this.CheckBoxList != null && this.CheckBoxList.SelectionMode == System.Windows.Controls.SelectionMode.Single && clickedCheckBox != null && object.Equals(clickedCheckBox, lastCheckBox) && clickedCheckBox.IsChecked.HasValue && !clickedCheckBox.IsChecked.Value)
                {
                    clickedCheckBox.IsChecked = true;
                }
            }

            lastCheckBox = clickedCheckBox;

            EventHandler handler = OnSelectedReasonCode;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnSelectedReasonCode;
        #endregion
    }
}
