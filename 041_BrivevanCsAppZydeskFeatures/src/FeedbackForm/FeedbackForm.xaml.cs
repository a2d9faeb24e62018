/*
 * A WPF window that collects a happy or unhappy rating and two free-text answers, then passes them
 * to a FeedbackRestClient. The constructor stores the user, application and version, sets the
 * rating to Unknown, loads localized texts and wires the button handlers. Submit refuses to send
 * while the rating is Unknown and shows a prompt instead. Otherwise it subscribes to the client's
 * result events, can strip the user name to keep only the part after the first @, builds the
 * comment and starts the submission. It then closes at once, so Success or Failed runs later and
 * detaches both handlers. The two rating buttons work as a pair: choosing one disables it and
 * re-enables the other.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Properties;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Form;


namespace Brivevan.Cs.App.Zydesk.Features.FeedbackForm
{
    /// <summary>
    /// Interaction logic for FeedbackForm.xaml
    /// </summary>
    public partial class FeedbackForm
    {
        #region Fields
        
        /// <summary>
        /// May be rewritten by OnSubmitClicked when the anonymous option is checked.
        /// </summary>
        private string user;
        private string clientApplication;
        private string clientVersion;
        /// <summary>
        /// Unknown means nothing has been chosen yet; Submit sends nothing while it has this value.
        /// </summary>
        private Feedback feedbackRating;
        private string feedbackComment;

        private const string logid = "Feedbackform";

        /// <summary>
        /// Filled by Localize and shown only by Failed.
        /// </summary>
        private string failedPopupBoxTitle;
        private string failedPopupBoxText;

        /// <summary>
        /// One client per form; its result events are subscribed per submission.
        /// </summary>
        private FeedbackRestClient restClient;

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="FeedbackForm"/> class.
        /// </summary>
        /// <param name="lang">The language.</param>
        public FeedbackForm(string user, string clientApplication, string clientVersion, LanguageConfig lang)
        {
            InitializeComponent();

            this.user = user;
            this.clientApplication = clientApplication;
            this.clientVersion = clientVersion;

            restClient = new FeedbackRestClient();
            // Starts as Unknown so that an explicit choice is required before submitting.
            feedbackRating = Feedback.Unknown;

            // Converts the Win32 icon resource into a WPF image source for the top bar.
            TopBar.Icon = Imaging.CreateBitmapSourceFromHIcon(
                Properties.Resources.myicon2.Handle,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            Localize(lang);

            Happy.Click += OnHappyClicked;
            Unhappy.Click += OnUnhappyClicked;
            SubmitButton.Click += OnSubmitClicked;
            CancelButton.Click += OnCancelClicked;
        }

        #region Methods

        /// <summary>
        /// Localizes the specified language.
        /// </summary>
        private void Localize(LanguageConfig lang)
        {
            TopBar.TextOne =
                lang.EntryString(LanguageIdentifiers.feedbackform_titlebartext, "Feedback Form");
            Title = lang.EntryString(LanguageIdentifiers.feedbackform_titlebartext, "Feedback Form");

            // The top bar's second line is left blank.
            TopBar.TextTwo = "";

            // Main view
            Resources["FeedbackFormIntroText"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_introtext,
                                 "Help us improve ZyDesk by giving us feedback on your experience.");
            Resources["FeedbackButtonLabel"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_feedbackbuttonlabel,
                                 "How do you feel about ZyDesk?");
            Resources["MissingFeelingText"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_ratingmissing,
                                 "Please rate ZyDesk!");
            Resources["AboutLabelText"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_aboutlabeltext,
                                 "About:");
            Resources["BecauseLabelText"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_becauselabeltext,
                                 "Because:");
            Resources["IWantToLabelText"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_iwanttosubmit,
                                 "I want to submit:");
            Resources["SubmitAnonymously"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_submitanonymously, "Anonymously");
            Resources["SubmitStandard"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_submitstandard,
                                 "With user name");
            Resources["OrganizationAlwaysSubmitted"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_organizationalwayssubmitted,
                                 "Please note that the organization name is always submitted.");
            Resources["Cancel"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_cancelbuttontext, "Cancel");
            Resources["Submit"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_submitbuttontext, "Submit");
            Resources["Happy"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_happytext, "Happy");
            Resources["Unhappy"] =
                lang.EntryString(LanguageIdentifiers.feedbackform_unhappytext, "Unhappy");

            // PopupBox text.
            failedPopupBoxTitle =
                lang.EntryString(LanguageIdentifiers.feedbackform_failedpopupboxlabel,
                                 "Submission failed");
            failedPopupBoxText =
                lang.EntryString(LanguageIdentifiers.feedbackform_failedpopupboxtext,
                                 "Failed to submit the feedback form.");
        }

        private void OnSubmitClicked(object sender, RoutedEventArgs e)
        {
            // Without a rating, the label is swapped for the missing-rating text and nothing is
            // sent. A rating button click swaps them back.
            if (feedbackRating == Feedback.Unknown) {
                FeedbackButtonLabel.Visibility = Visibility.Hidden;
                MissingFeeling.Visibility = Visibility.Visible;
            } else {
                restClient.FeedbackSubmissionSuccess += Success;
                restClient.FeedbackSubmissionFailed += Failed;

                // IsChecked is nullable; a null state is treated like "with user name".
                if (AnonymousSubmissionRadioButton.IsChecked.HasValue){
                    if (AnonymousSubmissionRadioButton.IsChecked.Value) {
                        // Replaces everything before the first @ with "anonymous": "agent@site"
                        // becomes "anonymous@site", and a name without @, including an empty one,
                        // becomes just "anonymous". The part after the @ is kept, which matches
                        // the note that the organization is always submitted.
                        System.Text.RegularExpressions.Regex regEx = 
                            new System.Text.RegularExpressions.Regex("^[^@]*"); // Stuff before the first @
                        user = regEx.Replace(user, "anonymous");
                    }   
                }

                feedbackComment = GetComments();
                restClient.SubmitFeedback(user, clientApplication, clientVersion, feedbackRating, feedbackComment);
                // The window closes right after the request is queued, so the result handlers run
                // after it is already closed.
                Close();
            }
        }

        /// <summary>
        /// Called from SendRequest, which runs on a thread pool thread.
        /// </summary>
        private void Failed(object sender, EventArgs e)
        {
            MdiMessageBox.Show(failedPopupBoxText, failedPopupBoxTitle);

            // Both handlers are removed whichever one fires, so each submission is reported once.
            restClient.FeedbackSubmissionSuccess -= Success;
            restClient.FeedbackSubmissionFailed -= Failed;
        }

        private void Success(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logid, "Feedback form submitted");

            restClient.FeedbackSubmissionSuccess -= Success;
            restClient.FeedbackSubmissionFailed -= Failed;
        }

        /// <summary>
        /// For example, "slow" and "it lags" give "About: slow Because: it lags"; empty boxes give
        /// "About:  Because: ".
        /// </summary>
        private string GetComments()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("About: ").Append(AboutTextBox.Text);
            sb.Append(" Because: ").Append(BecauseTextBox.Text);

            return sb.ToString();
        }

        private void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnHappyClicked(object sender, RoutedEventArgs e)
        {
            // Clears the missing-rating prompt left by an earlier Submit attempt.
            if (MissingFeeling.Visibility == Visibility.Visible) {
                FeedbackButtonLabel.Visibility = Visibility.Visible;
                MissingFeeling.Visibility = Visibility.Hidden;
            }
            
            feedbackRating = Feedback.Happy;
            // Disabling the chosen button and enabling the other lets the user switch ratings but
            // not pick the same one twice.
            Happy.IsEnabled = false;
            Unhappy.IsEnabled = true;
        }

        private void OnUnhappyClicked(object sender, RoutedEventArgs e)
        {
            if (MissingFeeling.Visibility == Visibility.Visible) {
                FeedbackButtonLabel.Visibility = Visibility.Visible;
                MissingFeeling.Visibility = Visibility.Hidden;
            }
            
            feedbackRating = Feedback.Unhappy;
            Happy.IsEnabled = true;
            Unhappy.IsEnabled = false;
        }

        /// <summary>
        /// Closing from the top bar acts like Cancel: nothing is sent.
        /// </summary>
        private void TopBar_OnTopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// The numeric values are not sent; FeedbackRestClient.ToRating turns Happy into "1",
        /// Unhappy into "0" and Unknown into an empty string.
        /// </summary>
        public enum Feedback
        {
            Happy = 0,
            Unhappy,
            Unknown
        };
    }
}
