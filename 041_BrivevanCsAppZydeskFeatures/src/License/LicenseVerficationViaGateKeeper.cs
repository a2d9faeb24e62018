/*
 * Checks the user's licence through a GateKeeper connection and blocks the constructing thread
 * until an answer comes. The constructor attaches handlers, starts Connect, then waits up to 15
 * seconds on an AutoResetEvent. The first handler to run records the outcome and signals the
 * event: a connection change loads the provider's features and warns when expiry is within 15
 * days, while licence-exceeded, bad-user and multi-logout failures show a localized message and
 * set TerminateApplication. If the wait ends with neither a connection nor that flag, the timeout
 * path runs. Callers read TerminateApplication once the constructor returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Data;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.FeedbackForm;
using Brivevan.Cs.App.Zydesk.Misc;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.License
{
    public class LicenseVerficationViaGateKeeper
    {
        GateKeeper gateKeeper;
        string userName;
        string clientApplication;
        string clientVersion;
        string language;
        List<LicenseProfile> licenseProfile;
        int profileId;
        LicenseModuleMapProvider provider;
        System.Timers.Timer feedbackNotifyDelay;
        FeedbackNotify notifier;
        LanguageConfig langconf;
        const string logid = "LicenceVerifcationViaGateKeeper";
        /// <summary>
        /// Timeout in milliseconds, so 15 seconds.
        /// </summary>
        const int gateKeeperTimeout = 15000;
        MiscData miscdata;
        /// <summary>
        /// Taken from GateKeeper.Connected in the connection handler and checked once the wait
        /// ends.
        /// </summary>
        bool connected = false;
        /// <summary>
        /// Starts unsignalled; the first Set from any handler releases the wait in the constructor.
        /// </summary>
        readonly EventWaitHandle eventWaitHandle = new AutoResetEvent(false);

        #region Properties
        public bool TerminateApplication { get; set; }
        #endregion

        #region Ctor
        public LicenseVerficationViaGateKeeper(GateKeeper gateKeeper, LicenseModuleMapProvider provider, string userName, string clientApplication, string clientVersion, string language, List<LicenseProfile> licenseProfile, int profileId, LanguageConfig langconf, MiscData miscdata)
        {
            this.gateKeeper = gateKeeper;
            this.provider = provider;
            this.userName = userName;
            this.clientApplication = clientApplication;
            this.clientVersion = clientVersion;
            this.language = language;
            this.licenseProfile = licenseProfile;
            this.profileId = profileId;
            this.langconf = langconf;
            this.miscdata = miscdata;

            // Attached before Connect, so the outcome events reach these handlers even if Connect
            // raises them during the call; an AutoResetEvent set before WaitOne stays signalled
            // and the wait returns at once.
            gateKeeper.ConnectionChanged += OnConnectionChanged;
            gateKeeper.LicenseExceeded += OnVerificationFailed_LicenseExceeded;
            gateKeeper.MultiLogout += OnVerificationFailed_MultiLogout;
            gateKeeper.BadUser += OnVerificationFailed_BadUser;
            VerifyLicence();
            WaitForResponse();
        }

        private void WaitForResponse()
        {
            TerminateApplication = false;
            // The return value is ignored, so the outcome is judged only from connected and
            // TerminateApplication.
            eventWaitHandle.WaitOne(gateKeeperTimeout);
            // Also reached when a connection change reports Connected as false with more than 15
            // days left: connected and TerminateApplication are then both false, and the timeout
            // message appears.
            if (!connected && !TerminateApplication)
            {
                OnVerificationFailed_GateKeeperTimeout();
            }
        }
        #endregion

        #region Private

        private void VerifyLicence()
        {
            bool success;
            // The out result is discarded; the outcome arrives through the GateKeeper events.
            gateKeeper.Connect(userName, clientApplication, clientVersion, language, licenseProfile, profileId, out success);
        }

        private void OnConnectionChanged(object sender, EventArgs e)
        {
            connected = gateKeeper.Connected;

            // Features are loaded on any connection change, whether Connected is true or false.
            provider.AddFeatures();
            eventWaitHandle.Set();
            // Days to expiry, clamped at zero: an expiration ten days ahead gives 10, and a past
            // date gives 0. Zero or up to 15 days triggers the warning.
            int licenseDaysLeft = (gateKeeper.LicenseExpiration - DateTime.Today).Days >= 0 ? (gateKeeper.LicenseExpiration - DateTime.Today).Days : 0;
            if (licenseDaysLeft <= 15)
            {
                LicenseExpiringWaring(licenseDaysLeft);
            }

            Log.LogOkLowLevel(logid, String.Format("User {0} Verified by GateKeeper. Client Application: {1}, Client Version: {2}, License Profile: {3}. License expiration date: {4}",
                userName, clientApplication, clientVersion, String.Join(", ", licenseProfile.ToArray()), gateKeeper.LicenseExpiration));
           
            // Detaches the connection, licence-exceeded and bad-user handlers so that a later
            // connection change does not run this again; the multi-logout handler stays attached.
            gateKeeper.ConnectionChanged -= OnConnectionChanged;
            gateKeeper.LicenseExceeded -= OnVerificationFailed_LicenseExceeded;            
            gateKeeper.BadUser -= OnVerificationFailed_BadUser;
        }

        private void LicenseExpiringWaring(int licenseDaysLeft)
        {
            Log.LogOkLowLevel(logid, String.Format("License about to expire. Days left: {0}", licenseDaysLeft));
            // Uses the localized text, or the fallback when it is missing, and replaces the [days]
            // token with the count.
            MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.licenseVerfication_Expiring_in_days, "License is will expire in [days] days. Please contact Brivevan.").Replace("[days]", licenseDaysLeft.ToString()), langconf.EntryString(LanguageIdentifiers.warning));
            // Zero days means expired today or earlier, so the provider is marked expired and the
            // application is told to stop.
            if (licenseDaysLeft == 0)
            {
                provider.Expired = true;
                TerminateApplication = true;
            }
        }

        private void OnVerificationFailed_LicenseExceeded(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logid, String.Format("User {0} NOT Verified by GateKeeper (LicenceExceeded). Client Application: {1}, Client Version: {2}, Licence Profile: {3}.,", userName, clientApplication, clientVersion, String.Join(", ", licenseProfile.ToArray())));
            
            gateKeeper.ConnectionChanged -= OnConnectionChanged;
            gateKeeper.LicenseExceeded -= OnVerificationFailed_LicenseExceeded;            
            gateKeeper.BadUser -= OnVerificationFailed_BadUser;
            
            MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_LicenceExceeded, "Licence Exceeded"), langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_title, "Licence Verification Failed"));
            // Unlike the bad-user and multi-logout paths, this one also marks the provider as
            // expired.
            provider.Expired = true;
            TerminateApplication = true;
            // Signals after setting the flags, so the waiting constructor finds
            // TerminateApplication true and skips the timeout path.
            eventWaitHandle.Set();
        }

        private void OnVerificationFailed_BadUser(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logid, String.Format("User {0} NOT Verified by GateKeeper (BadUser). Client Application: {1}, Client Version: {2}, Licence Profile: {3}.,", userName, clientApplication, clientVersion, String.Join(", ", licenseProfile.ToArray())));
            
            gateKeeper.ConnectionChanged -= OnConnectionChanged;
            gateKeeper.LicenseExceeded -= OnVerificationFailed_LicenseExceeded;            
            gateKeeper.BadUser -= OnVerificationFailed_BadUser;
            
            MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_badUser, "Bad Username"), langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_title, "Licence Verification Failed"));            
            TerminateApplication = true;
            eventWaitHandle.Set();
        }

        private void OnVerificationFailed_MultiLogout(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logid, String.Format("User {0} NOT Verified by GateKeeper (MultiLogout). Client Application: {1}, Client Version: {2}, Licence Profile: {3}.,", userName, clientApplication, clientVersion, String.Join(", ", licenseProfile.ToArray())));

            gateKeeper.ConnectionChanged -= OnConnectionChanged;
            gateKeeper.LicenseExceeded -= OnVerificationFailed_LicenseExceeded;            
            gateKeeper.BadUser -= OnVerificationFailed_BadUser;

            MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_multiLogout, "GateKeeper MultiLogin"), langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_title, "Licence Verification Failed"));            
            TerminateApplication = true;
            eventWaitHandle.Set();
        }

        /// <summary>
        /// Runs on the constructing thread after the wait. Detaching first means a late reply
        /// cannot load features or show another message.
        /// </summary>
        private void OnVerificationFailed_GateKeeperTimeout()
        {
            Log.LogOkLowLevel(logid, String.Format("User {0} NOT Verified by GateKeeper (Connection timeout). Client Application: {1}, Client Version: {2}, Licence Profile: {3}.,", userName, clientApplication, clientVersion, String.Join(", ", licenseProfile.ToArray())));
            
            gateKeeper.ConnectionChanged -= OnConnectionChanged;
            gateKeeper.LicenseExceeded -= OnVerificationFailed_LicenseExceeded;            
            gateKeeper.BadUser -= OnVerificationFailed_BadUser;
            
            MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_gateKeeperTimeout, "GateKeeper Timeout"), langconf.EntryString(LanguageIdentifiers.licenseVerficationFailed_title, "Licence Verification Failed"));
            TerminateApplication = true;
            eventWaitHandle.Set();
        }

        /// <summary>
        /// Counts logins per client version and returns true once at the 20th counted login of that
        /// version. A changed version resets the count to 0 without counting that login: the first
        /// login of a new version gives 0, and later ones give 1, 2 and so on, until the call that
        /// reaches 20 sets HasPrompted and returns true. After that it returns false until the
        /// version changes.
        /// </summary>
        private bool GetFeedback()
        {
            if (miscdata.Feedback_Last_ZyDeskVersion == clientVersion)
            {
                miscdata.Feedback_Login_Count++;
                if (!miscdata.Feedback_HasPrompted)
                {
                    if (miscdata.Feedback_Login_Count >= 20)
                    {
                        miscdata.Feedback_HasPrompted = true;
                        return true;
                    }
                }
                return false;
            }
            else
            {
                miscdata.Feedback_Last_ZyDeskVersion = clientVersion;
                miscdata.Feedback_HasPrompted = false;
                miscdata.Feedback_Login_Count = 0;
                return false;
            }
        }

        /// <summary>
        /// Initiate the process of window for feedback. Process if any feedback form shows up
        /// </summary>
        void Feedback()
        {
            if (GetFeedback())
            {
                notifier = new FeedbackNotify(userName
                    , clientApplication
                    , clientVersion, langconf);

                // One-shot 10-second delay. No SynchronizingObject is set, so Elapsed fires on a
                // thread-pool thread.
                feedbackNotifyDelay = new System.Timers.Timer()
                {
                    AutoReset = false,
                    Interval = 10000,
                };
                feedbackNotifyDelay.Elapsed += PromtFeedbackNotifier;
                feedbackNotifyDelay.Start();
            }
        }

        void PromtFeedbackNotifier(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Shows the notifier, then stops the timer and detaches the handler, so it fires only
            // once.
            notifier.Show();
            feedbackNotifyDelay.Stop();
            feedbackNotifyDelay.Elapsed -= PromtFeedbackNotifier;
        }
        #endregion
    }
}
