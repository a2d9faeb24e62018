/*
 * Message-box window with OK, Cancel and No buttons, an optional question or warning icon, a
 * header and body text. Callers pass the button captions, then call SetControl for the icon, texts
 * and visible buttons. Shown with ShowDialog, isDialog stays true, so button clicks set
 * DialogResult and ResultWarningDialog; the Show override makes it modeless and buttons only close
 * it. Window_Closing cancels any close unless a button, Esc or ForceClose has set windowMayClose.
 * Window_SourceInitialized greys the system menu's Close item.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.WpfControls
{
    public partial class WarningControl : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Enums
        /// <summary>
        /// The aliases share values with the four base members, so YesNoQuestion,
        /// AcceptCancelReject and Radio all equal Question, and a switch can only match the base
        /// names.
        /// </summary>
        public enum MessageBoxType
        {
            Unknown,
            Standard,
            Question,
            Warning,
            OkOnly = Standard,
            YesNoQuestion = Question,
            WarningOkCancel = Warning,
            AcceptCancelReject = Question,
            Radio = Question
        }

        /// <summary>
        /// Ok and OK equal Yes (1), CANCEL equals Cancel (3) and Reject equals No (2). None (0) is
        /// the default, so ResultWarningDialog reads None until a button sets it in dialog mode.
        /// </summary>
        public enum ResultsWarningDialog
        {
            Yes = 1,
            No = 2,
            Cancel = 3,
            Ok = Yes,
            OK = Yes,
            CANCEL = Cancel,
            None = 0,
            Reject = No
        }
        #endregion

        private ResultsWarningDialog resultWarningDialog;
        /// <summary>
        /// Every close path sets this flag before Close; while it is false, Window_Closing cancels
        /// the close.
        /// </summary>
        private bool windowMayClose = false;
        /// <summary>
        /// Set once a close has started; from then on the button handlers no longer assign
        /// DialogResult.
        /// </summary>
        private bool isClosing = false;

        public ResultsWarningDialog ResultWarningDialog
        {
            get { return resultWarningDialog; }
            set { resultWarningDialog = value; }
        }


        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region UnmanagedStuff
        /// <summary>
        /// Win32 calls, used here only to grey the Close item of the window's system menu.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        private const uint MF_BYCOMMAND = 0x00000000;
        private const uint MF_GRAYED = 0x00000001;

        private const uint SC_CLOSE = 0xF060;
        #endregion

        public WarningControl(string okText, string cancelText, string noText)
        {
            InitializeComponent();

            // Esc acts only through HandleEsc, which requires a visible Cancel button.
            PreviewKeyDown += HandleEsc;

            SetText(okText, cancelText, noText);
            
            ShowInTaskbar = false;
        }

        private void SetText(string ok, string cancel, string noText = "")
        {
            OkButton.Content    = ok;
            // Long captions widen OK. Over 12 characters the width is Length*5+40, so 20
            // characters give 140; otherwise it is a fixed 90.
            OkButton.Width      = ok.Length > 12 ? ok.Length * 5 + 40 : 90;
            CancelButton.Content= cancel;
            NoButton.Content    = noText;

            TopBar.Icon     = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.brivevan_16.GetHicon(), Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            Icon            = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.brivevan_16.GetHicon(), Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

            OkButton.Focus();
        }

        public void SetControl(MessageBoxType type, string header, string msgText, bool cancelVisible = false, bool noVisible = false, bool okVisible = true)
        {
            // Dispatcher.Invoke runs the update on the window's UI thread and blocks until it is
            // done, so SetControl may be called from another thread.
            this.Dispatcher.Invoke(() =>
            {
                switch (type)
                {
                    case MessageBoxType.Question:
                        QuestionMarkImage.Visibility = Visibility.Visible;
                        break;
                    case MessageBoxType.Warning:
                        WarningImage.Visibility = Visibility.Visible;
                        break;
                    default:
                        // Any type other than Question or Warning collapses the whole icon area.
                        IconGrid.Visibility = Visibility.Collapsed;
                        break;
                }

                SetButtonsVisibility(cancelVisible, noVisible, okVisible);


                TopBar.TextOne      = header;
                // Turns the literal two-character sequence backslash-n into real line breaks.
                WarningTextBox.Text = msgText.Replace("\\n", "\n");
            });
        }

        /// <summary>
        /// Touches the buttons directly, not through the dispatcher, so it must run on the window's
        /// UI thread.
        /// </summary>
        public void SetButtonsVisibility(bool cancelVisible, bool noVisible, bool okVisible)
        {
            CancelButton.Visibility = cancelVisible ? Visibility.Visible : Visibility.Collapsed;
            NoButton.Visibility     = noVisible     ? Visibility.Visible : Visibility.Collapsed;
            OkButton.Visibility     = okVisible     ? Visibility.Visible : Visibility.Collapsed;
        }

        public void OnOkButtonClicked(object sender, RoutedEventArgs e)
        {
            // Background priority queues the close behind pending input and rendering; Invoke
            // still waits for it to finish.
            this.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
            {
                windowMayClose = true;
                // Only a window shown with ShowDialog takes a DialogResult; Show clears isDialog.
                if (isDialog)
                {
                    // Skipped once closing has begun. The catch logs any failure to set
                    // DialogResult instead of letting it escape.
                    if (!isClosing)
                        try { DialogResult = true; }
                        catch { Log.LogErrorLowLevel("WarningControl", "OnOkButtonClicked. DialogResult not set (Window not shown)"); }
                    // Set only in dialog mode, so a modeless window keeps whatever value the
                    // property already had.
                    ResultWarningDialog = ResultsWarningDialog.Yes;
                }
                Close();
            }));
        }

        private void HandleEsc(object sender, KeyEventArgs e)
        {
            // Esc counts as Cancel only while Cancel is visible; otherwise this handler ignores
            // the key.
            if (e.Key == Key.Escape && CancelButton.Visibility == Visibility.Visible)
            {
                OnCancelButtonClicked(sender, e);
            }
        }

        private void OnCancelButtonClicked(object sender, RoutedEventArgs e)
        {
            // Unlike the OK handler, the flag is set before the close is queued.
            windowMayClose = true;
            this.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
            {
                if (isDialog)
                {
                    if (!isClosing)
                        try { DialogResult = false; }
                        catch { Log.LogErrorLowLevel("WarningControl", "OnCancelButtonClicked. DialogResult not set (Window not shown)"); }
                    ResultWarningDialog = ResultsWarningDialog.Cancel;
                }
                Close();
            }));
        }

        private void OnNoButtonClicked(object sender, RoutedEventArgs e)
        {
            windowMayClose = true;
            this.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
            {
                if (isDialog)
                {
                    if (!isClosing)
                        try { DialogResult = false; }
                        catch { Log.LogErrorLowLevel("WarningControl", "OnNoButtonClicked. DialogResult not set (Window not shown)"); }
                    // No also gives DialogResult false; only ResultWarningDialog, No (2), tells it
                    // apart from Cancel.
                    ResultWarningDialog = ResultsWarningDialog.No;
                }
                Close();
            }));
        }

        /// <summary>
        /// Stays true unless this class's Show runs, so ShowDialog, which is not overridden, runs
        /// in dialog mode.
        /// </summary>
        bool isDialog = true;
        /// <summary>
        /// new hides Window.Show: a call through a Window reference runs the base method and leaves
        /// isDialog true.
        /// </summary>
        public new void Show()
        {
            isDialog = false;
            base.Show();
        }
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // isClosing stays true even when the close is cancelled, so later clicks skip
            // DialogResult.
            isClosing = true;
            if (!windowMayClose)
                e.Cancel = true;
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            // The handle exists from SourceInitialized onward, the earliest point the system menu
            // can be reached.
            IntPtr windowHandle = new WindowInteropHelper(this).Handle;
            IntPtr systemMenu = GetSystemMenu(windowHandle, false);

            if (systemMenu != IntPtr.Zero)
            {
                // Greys the Close item by its command id; the menu is left in place.
                EnableMenuItem(systemMenu, SC_CLOSE, MF_GRAYED);
            }
        }

        /// <summary>
        /// Passes the Closing guard without touching DialogResult or ResultWarningDialog. Close
        /// runs synchronously on the calling thread, which must own the window.
        /// </summary>
        public void ForceClose()
        {
            isClosing = true;
            windowMayClose = true;
            Close();
        }
    }
}
