/*
 * Shows one tab's content in a separate window and puts it back when the window closes. The
 * constructor takes the source TabControl and the TabItem, then moves the item's header into the
 * top bar and its content into this window. OnClosing hands the content back to the item and adds
 * the item to the TabControl's Items. When the window is opened by dragging, it starts at the
 * mouse cursor's position.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.TabControl
{
    public partial class StandaloneTabWindow : Window
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern System.IntPtr SendMessage(System.IntPtr hWnd, uint Msg, System.IntPtr wParam, System.IntPtr lParam);

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        private System.Windows.Controls.TabControl tabcontrol;
        private TabItem tabItem;

        /// <summary>
        /// Releases the current mouse capture and then sends a message to this window's native
        /// handle, obtained through WindowInteropHelper.
        /// </summary>
        private void WindowDrag(object sender, MouseButtonEventArgs e)
        {
            ReleaseCapture();
            WindowInteropHelper helper = new WindowInteropHelper(this);
            SendMessage(helper.Handle, 0xa1, (System.IntPtr)2, (System.IntPtr)0);
        }

        public StandaloneTabWindow(System.Windows.Controls.TabControl tabcontrol, TabItem tabItem, bool dragged = false)
        {
            InitializeComponent();
            if (dragged)
            {
                System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
                this.Left = p.X;
                this.Top = p.Y;
            }

            this.tabcontrol = tabcontrol;
            this.tabItem = tabItem;
            SetContent();
        }

        private void SetContent()
        {
            try
            {
                if (tabItem != null)
                {
                    TopBar.TextOne = tabItem?.Header.ToString();
                    TopBar.TextTwo = "";
                    Control.Content = tabItem.Content;
                }
            }
            catch
            {

            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The content is detached from this window before it is given back, because a WPF
            // element can have only one logical parent.
            if (tabItem != null && Control.Content != null)
            {
                object content = Control.Content;
                Control.Content = null;
                tabItem.Content = content;
            }
            tabcontrol.Items.Add(tabItem);
            base.OnClosing(e);
        }

        private void TopBar_OnTopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
