/*
 * Holds the WPF content of the social window and a set of one-way binding converters. The
 * constructor stores its collaborators, puts localized texts into the resource dictionary and
 * child controls, and subscribes to the message manager and transporter events. SocialTransporter
 * raises its events from thread-pool threads, so the handlers that show dialogs queue their work
 * on this control's Dispatcher. Standard message changes are pushed to the StandardMessage control
 * through UpdateStandardMessages, which moves itself onto that control's thread when needed. The
 * converters turn integers into Visibility or bool values, and widths into shortened header
 * widths.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.SocialMediaInterface;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Form;
using System.Globalization;

namespace Brivevan.Cs.Mod.SwitchSocial
{
    /// <summary>
    /// Interaction logic for SocialWindowControl.xaml
    /// </summary>
    public partial class SocialWindowControl
    {
        /// <summary>
        /// Appended to the close and delete button texts in the constructor.
        /// </summary>
        private const string Elipsis = "...";
        private readonly ILanguage lang;
        private readonly StateMachine.StateMachine newStateMachine;
        private readonly SocialTransporter socialtransporter;
        /// <summary>
        /// The hosting form, which passes itself in when it creates this control.
        /// </summary>
        private readonly global::SwitchSocial.SocialWindow host;
        private readonly StandardMessageManager standardmessagemanager;

        /// <summary>
        /// Returns the manager given to the constructor; UpdateStandardMessages reads the current
        /// messages through it.
        /// </summary>
        public StandardMessageManager MesssageManager
        {
            get { return standardmessagemanager; }
        }

        public SocialMediaEntity sme = new SocialMediaEntity();

        /// <summary>
        /// Supplies every user-facing string. The constructor reads the button and label texts
        /// once, and the error handlers read the error texts when a dialog is built.
        /// </summary>
        public interface ILanguage
        {
            string ActionTransfer { get; }
            string ActionDelete { get; }
            string DeleteButtonText { get; }
            string CloseButtonText { get; }
            string ReplyLabelText { get; }
            string ReplyButtonText { get; }
            string TransferButtonText { get; }
            string InsetButtonText { get; }
            string DefaultTransferText { get; }
            string DefaultStandardMessageText { get; }
            string DiscardWarning { get; }
            string DiscardWarningTitle { get; }
            string SocialWindowTitle { get; }
            string SocialReplyError { get; }
            string SocialErrorTitle { get; }
            string SocialErrorNotFound { get; }
            string SocialErrorFailedToGetFeed { get; }
            string OpenBrowserButtonText { get; }
            string LinkedIn { get; }
            string Facebook { get; }
            string Twitter { get; }
            string NoActiveSocial { get; }
            string From { get; }
            string Spam { get; }
            string Advertisement { get; }
            string Unreadable { get; }
            string Inappropriate { get; }
            string NoReplyRequired { get; }
            string PositiveFeedback { get; }
            string Helpful { get; }
            string ContextMenuTextInsert { get; }
            string ContextMenuTextCopy { get; }
        }

        /// <summary>
        /// InitializeComponent runs first so that StandardMessage and SocialInfo exist before they
        /// are localized. lang is assigned before any event is subscribed, because the handlers
        /// read it.
        /// </summary>
        public SocialWindowControl(global::SwitchSocial.SocialWindow host, StateMachine.StateMachine newStateMachine,
            StandardMessageManager standardmessagemanager, SocialTransporter socialtransporter, ILanguage langconf)
        {
            InitializeComponent();

            this.newStateMachine = newStateMachine;
            this.socialtransporter = socialtransporter;
            this.standardmessagemanager = standardmessagemanager;
            lang = langconf;
            this.host = host;

            // This can fire on any thread; UpdateStandardMessages handles the thread switch.
            standardmessagemanager.MessagesChanged += standardmessagemanager_MessagesChanged;

            Resources["ReplyButtonText"] = lang.ReplyButtonText;
            // For example, a close text of "Close" is shown as "Close...".
            Resources["CloseButtonText"] = lang.CloseButtonText + Elipsis;
            Resources["DeleteButtonText"] = lang.DeleteButtonText + Elipsis;
            Resources["TransferButtonText"] = lang.TransferButtonText;
            Resources["OpenInBrowserButtonText"] = lang.OpenBrowserButtonText;
            Resources["ReplyLabelText"] = lang.ReplyLabelText;
            Resources["SelectDestination"] = lang.DefaultTransferText;

            StandardMessage.Localize(lang.InsetButtonText, lang.DefaultStandardMessageText, lang.ContextMenuTextInsert,
                lang.ContextMenuTextCopy);
            SocialInfo.Localize(lang.NoActiveSocial, lang.From);

            // These events are raised on the thread-pool thread that ran the request, not on the
            // UI thread.
            socialtransporter.SocialError += socialtransporter_SocialError;
            socialtransporter.SocialGet += socialtransporter_SocialGet;
            socialtransporter.SocialReply += socialtransporter_SocialReply;
            socialtransporter.SocialReplyError += socialtransporter_SocialReplyError;
            socialtransporter.SocialNotFound += socialtransporter_SocialNotFound;

            // Gives the control an array of the manager's messages as they are now; later changes
            // arrive through MessagesChanged.
            StandardMessage.Messages = standardmessagemanager.Messages.ToArray();
            StandardMessage.InsertMessage += StandardMessage_InsertMessage;
        }
        /// <summary>
        /// Raised when GetFeed gets an HTTP 404. BeginInvoke returns at once, so the worker thread
        /// does not wait for the user to close the box.
        /// </summary>
        void socialtransporter_SocialNotFound(object sender, SocialErrorEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                var messagebox = new MdiMessageBoxDialog(lang.SocialErrorNotFound, lang.SocialErrorTitle,
                    System.Windows.Forms.MessageBoxButtons.OK);
                // ShowDialog blocks inside the dispatched callback until the user closes the box.
                var dialogResult = messagebox.ShowDialog();
            }));
        }
     
        void StandardMessage_InsertMessage(object sender, StandardMessageEventArgs e)
        {
        }

        /// <summary>
        /// Delegate type used to pass UpdateStandardMessages to Dispatcher.Invoke.
        /// </summary>
        private delegate void UpdateStandardMessagesDelegate();

        /// <summary>
        /// When called off the StandardMessage thread, this calls itself again on that thread and
        /// returns. The second call passes the CheckAccess test and assigns the messages.
        /// </summary>
        private void UpdateStandardMessages()
        {
            if (!StandardMessage.CheckAccess())
            {
                // Invoke is synchronous, so the thread that raised MessagesChanged waits until the
                // list is set.
                StandardMessage.Dispatcher.Invoke(DispatcherPriority.Normal, new UpdateStandardMessagesDelegate(UpdateStandardMessages));
                return;
            }
            StandardMessage.Messages = MesssageManager.Messages.ToArray();
        }

        private void standardmessagemanager_MessagesChanged(object sender, EventArgs e)
        {
            UpdateStandardMessages();
        }

        /// <summary>
        /// The lambda captures e, so the error description is read when the dialog is built. For
        /// example, ErrorDesc "Timeout" adds a second line "Reason: Timeout" under the reply error
        /// text.
        /// </summary>
        private void socialtransporter_SocialReplyError(object sender, SocialErrorEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                var messagebox = new MdiMessageBoxDialog(lang.SocialReplyError + "\nReason: " + e.ErrorDesc, lang.SocialErrorTitle,
                    System.Windows.Forms.MessageBoxButtons.OK);
                var dialogResult = messagebox.ShowDialog();
            }));

        }

        private void socialtransporter_SocialReply(object sender, EventArgs e)
        {
        }

        private void socialtransporter_SocialGet(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// General error handler for Social errors receved from either SocialQueueHandler or numeric values
        /// </summary>
        /// <param name="sender">SocialTransporter that sends the error message</param>
        /// <param name="e">Object that holds the error message</param>
        private void socialtransporter_SocialError(object sender, SocialErrorEventArgs e)
        {
            // The dialog shows only the failed-to-get-feed text from lang with Retry and Cancel
            // buttons; e's type and description are not put into it.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                MdiMessageBoxDialog messageBox = new MdiMessageBoxDialog(lang.SocialErrorFailedToGetFeed, lang.SocialErrorTitle,
                    System.Windows.Forms.MessageBoxButtons.RetryCancel);
                var DialogResult = messageBox.ShowDialog();
            }));
        }

        private void SetInformation()
        {
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void callbackreasoncodewindow_ReasonCodeCallbackHandled(object sender, EventArgs e)
        {
        }

        private void TransferButton_OnClick(object sender, RoutedEventArgs e)
        {
        }

    }


    /// <summary>
    /// Maps 0 to Hidden, which keeps the layout space, any positive int to Visible, and negative
    /// values or non-int values to Collapsed. For example, 3 becomes Visible and -1 becomes
    /// Collapsed.
    /// </summary>
    public class IntToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                int intvalue = (int)value;
                if (intvalue == 0)
                    return Visibility.Hidden;
                else if (intvalue > 0)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// The converter is one-way; a TwoWay binding that writes back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// Enabled only when the value is not positive. For example, 0 or -2 gives true, 5 gives false,
    /// and a non-int value gives true.
    /// </summary>
    public class IntToEnabledConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                int intvalue = (int)value;
                if (intvalue <= 0)
                    return true;
                else
                    return false;

            }
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
    /// <summary>
    /// True for any index of 0 or more and false for -1, which WPF selectors use when nothing is
    /// selected. Non-int values give false.
    /// </summary>
    public class IndexToEnabledConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                return ((int)value > -1);
                
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// Subtracts 28 from the bound value. For example, 200 becomes 172. Convert.ToInt32 rounds a
    /// double to the nearest integer, with ties going to the even one, and turns null into 0.
    /// </summary>
    public class HeaderWidthConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToInt32(value) - 28;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
    
    /// <summary>
    /// Subtracts 49 (46 then 3). For example, 200 becomes 151.
    /// </summary>
    public class HeaderWidthEditModeConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToInt32(value) - 46-3;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
