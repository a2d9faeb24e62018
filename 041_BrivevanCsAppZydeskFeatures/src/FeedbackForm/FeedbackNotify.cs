/*
 * Shows a notification that slides up on the taskbar and opens the feedback window when its
 * content is clicked. The constructor loads the texts, creates the FeedbackForm in advance and
 * sets the notifier's images and content area. Show attaches the click and close handlers and then
 * displays the notifier on its own thread. A click hides the notifier and shows the form without
 * blocking. Closing the notifier detaches the handlers.
 */
using System;
using CustomUIControls;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Properties;


namespace Brivevan.Cs.App.Zydesk.Features.FeedbackForm
{
    /// <summary>
    /// Notices the user of a question, which slides up from the bottom right of the screen.
    /// If the question is clicked by the user a form is opened where the user can give feedback
    /// of his/her experience with ZyDesk.
    /// </summary>
    internal class FeedbackNotify
    {
        /// <summary>
        /// Matches InitNotifier so that it can be queued on the notifier's thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void SetTaskBarHandler(TaskbarNotifier taskbarNotifier);
        
        #region Fields
        
        private TaskbarNotifier taskbarNotifier;
        /// <summary>
        /// Created once per notifier, so every click opens the same window instance.
        /// </summary>
        private readonly FeedbackForm feedbackForm;
        
        private string notifierTitle;
        private string notifierQuestion;

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="FeedbackNotify"/> class.
        /// </summary>
        public FeedbackNotify(string user, string clientApplication, string clientVersion, LanguageConfig lang)
        {
            Localize(lang);

            // Init form
            feedbackForm = new FeedbackForm(user, clientApplication, clientVersion, lang);
            taskbarNotifier = new TaskbarNotifier();
            InitNotifier(taskbarNotifier);
        }

        private void Localize(LanguageConfig lang)
        {
            // The leading line breaks and spaces push the title down and to the right inside the
            // balloon.
            notifierTitle = "\n\n       " +
                              lang.EntryString(LanguageIdentifiers.feedbackform_notifiertitle,
                                "ZyDesk Notifier");
            notifierQuestion =
                lang.EntryString(LanguageIdentifiers.feedbackform_notifierquestion,
                "Click here to give us feedback on ZyDesk.");
        }

        private void InitNotifier(TaskbarNotifier taskbarNotifier)
        {
            // When called from another thread, the method queues itself on the notifier's thread
            // and returns. BeginInvoke does not wait, so the setup may finish after the
            // constructor returns.
            if (taskbarNotifier.InvokeRequired) {
                taskbarNotifier.BeginInvoke(new SetTaskBarHandler(InitNotifier), taskbarNotifier);
                return;
            }

            taskbarNotifier.SetBackgroundBitmap(Resources.balloon, Color.FromArgb(255, 255, 255));
            taskbarNotifier.SetCloseBitmap(Resources.balloon_close, Color.FromArgb(255, 255, 255),
                                           new Point(265, 0));
            taskbarNotifier.ContentRectangle = new Rectangle(15, 50, 260, 50);
        }

        /// <summary>
        /// Shows this instance.
        /// </summary>
        public void Show()
        {
            // The handlers are attached on each Show call and removed again by StartFeedbackForm
            // or Ignored.
            taskbarNotifier.ContentClick += StartFeedbackForm;
            taskbarNotifier.Closed += Ignored;
            // Invoke blocks the caller until the notifier has been shown on its own thread.
            taskbarNotifier.Invoke(
                (MethodInvoker)delegate
                                    {
                                        taskbarNotifier.Show(notifierTitle,
                                                            notifierQuestion,
                                                            500, 20000, 500);
                                    }
                );
        }

        private void StartFeedbackForm(object sender, EventArgs e)
        {
            taskbarNotifier.Hide();
            // Lets the WPF window receive keyboard input while it runs under the Windows Forms
            // message loop without being modal.
            ElementHost.EnableModelessKeyboardInterop(feedbackForm);
            feedbackForm.Show();
            // Only the click handler is removed here; Closed stays attached until Ignored runs.
            taskbarNotifier.ContentClick -= StartFeedbackForm;
        }

        private void Ignored(object sender, EventArgs e)
        {
            taskbarNotifier.ContentClick -= StartFeedbackForm;
            taskbarNotifier.Closed -= Ignored;
        }
    }
}
