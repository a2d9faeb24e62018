/*
 * Hosts a ReasonCodeControl in a topmost window that stays out of the taskbar, and the window is
 * its own DataContext. Callers on any thread use SetReasonCodes and HideReasonCodes, which run
 * their work on the UI thread. The first SetReasonCodes raises ReasonCodeShowPosition so a
 * subscriber can fill in the NonWPFOwner bounds, and the window is then centred on them. Closing
 * is always cancelled and the system-menu Close item is greyed, so the window is only ever shown
 * and hidden. The top-bar close button runs the control's cancel action instead of closing.
 */
using StateMachine.ReasonCodes.Views;
using System;
using System.Windows;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using System.Runtime.InteropServices;

namespace StateMachine.ReasonCodes
{
    public partial class ReasonCodeWindow : INotifyPropertyChanged
    {
        private const uint MF_BYCOMMAND = 0x00000000;
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_GRAYED = 0x00000001;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        /// <summary>
        /// Owner bounds are read right after ReasonCodeShowPosition is raised, so a handler of that
        /// event can set them in time.
        /// </summary>
        public int NonWPFOwnerLeft { get; set; }
        public int NonWPFOwnerWidth { get; set; }
        public int NonWPFOwnerTop { get; set; }
        public int NonWPFOwnerHeight { get; set; }
        /// <summary>
        /// This flag is true until the first SetReasonCodes call, so positioning happens once and
        /// later shows keep the window where it was left.
        /// </summary>
        private bool first = true;

        public event EventHandler ReasonCodeShowPosition;

        #region ReasonCodeControl
        private ReasonCodeControl rcc;
        public ReasonCodeControl ReasonCodeControl
        {
            get
            {
                return rcc;
            }
            set
            {
                rcc = value;
                OnPropertyChanged("ReasonCodeWindow");
            }
        }
        #endregion

        public ReasonCodeWindow(IReasonCodeLang langconf, ReasonCodeControl reasonCodeControl)
        {
            Topmost = true;
            InitializeComponent();

            this.ReasonCodeControl = reasonCodeControl;
            this.ReasonCodeControl.CanCancelChanged += OnCanCancelChanged;
            this.ReasonCodeControl.IsVisibleChanged += OnVisiblityChange;
            this.DataContext = this;
            Localize(langconf);

            this.Closing += ReasonCodeWindow_Closing;

            // The window handle exists only from SourceInitialized onward, so the system menu can
            // only be changed from that point.
            this.SourceInitialized += Window_SourceInitialized;
            this.ShowInTaskbar = false;
        }

        private void ReasonCodeWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every close request that reaches Closing is cancelled, which keeps this instance
            // alive for reuse; HideReasonCodes is what takes it off screen.
            e.Cancel = true;
        }

        void OnReasonCodeShowPositionEvent()
        {
            var handler = ReasonCodeShowPosition;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        void SetReasonCodesPosition()
        {
            this.WindowStartupLocation = WindowStartupLocation.Manual;
            // Centring uses MaxWidth and MaxHeight rather than the rendered size. For example,
            // owner left 100, width 800 and MaxWidth 400 give Left = 100 + (800 - 400) / 2 = 300.
            this.Left = this.NonWPFOwnerLeft + (this.NonWPFOwnerWidth - this.MaxWidth) / 2;
            this.Top = this.NonWPFOwnerTop + (this.NonWPFOwnerHeight - this.MaxHeight) / 2;
        }

        public void SetReasonCodes(ReasonCodeControl.ReasonCodeFor reasonCodeFor, ReasonCodeData reasonCodeData)
        {
            // Invoke blocks the calling thread until the UI thread has run the block, so the
            // control holds the new data before the caller continues.
            this.Dispatcher.Invoke(() =>
            {
                this.ReasonCodeControl.SetReasonCodes(reasonCodeFor, reasonCodeData);

                if (first)
                {
                    first = false;
                    // The event is raised before positioning so that its handlers can supply the
                    // owner bounds read on the next line.
                    OnReasonCodeShowPositionEvent();
                    SetReasonCodesPosition();
                }
                this.Show();
            });
        }

        public void HideReasonCodes()
        {
            this.Dispatcher.Invoke(() =>
            {
                this.Hide();
            });
        }

        void OnVisiblityChange(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.ReasonCodeControl.IsVisible)
            {
                // This lets a WPF window shown from a Windows Forms message loop receive keyboard
                // input, and it runs again each time the control becomes visible.
                ElementHost.EnableModelessKeyboardInterop(this);
            }
        }

        #region Assistent method
        private void Localize(IReasonCodeLang langconf)
        {
            this.TopBar.SetMainIcon();
            this.TopBar.TextOne = langconf.ReasonCodeWindowTitle;
            Title = langconf.ReasonCodeWindowTitle;
            this.TopBar.TextTwo = string.Empty;
        }

        private void OnCanCancelChanged(object sender, EventArgs e)
        {
            // The top-bar close button is hidden on every CanCancelChanged notification, whatever
            // the control's new state.
            this.TopBar.TopBarCloseVisible = Visibility.Hidden;
        }
        #endregion
        #region INotifyPropertyChange implementation
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private void OnClosedClicked(object sender, RoutedEventArgs e)
        {
            // The top-bar close button does not close the window; it triggers the control's own
            // cancel path.
            this.ReasonCodeControl.PerformCancelClick();
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            IntPtr hMenu = GetSystemMenu(hWnd, false);
            if (hMenu != IntPtr.Zero)
            {
                // MF_BYCOMMAND is zero, so MF_GRAYED alone identifies SC_CLOSE by command ID.
                // Greying that item also disables the caption close button.
                EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);
            }
        }
    }
}
