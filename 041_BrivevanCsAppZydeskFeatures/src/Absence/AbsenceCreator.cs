/*
 * Turns a list of users and a period into one GateKeeper absence request per user. CreateQuick
 * works out the period from the settings at the current time, takes QuickSubject, and hands both
 * to Create. Create drops unusable users, corrects an empty or reversed period, adds the
 * configured category if there is one, and sends the requests with a callback each. All callbacks
 * from one Create call share the reported flag, so several refusals produce several log lines but
 * only one message box.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Absence
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// Creates absences for users through the GateKeeper's absence service: a quick absence from
    /// the server settings, or one with a chosen period and subject. A user without a dn, or a
    /// request the GateKeeper refuses, is reported once per call.
    /// </summary>
    public class AbsenceCreator
    {
        private const string logId = "Absence";
        private readonly GateKeeper gatekeeper;
        private readonly LanguageConfig langconf;
        private readonly AbsenceSettings settings;

        public AbsenceCreator(GateKeeper gatekeeper, LanguageConfig langconf, AbsenceSettings settings)
        {
            this.gatekeeper = gatekeeper;
            this.langconf = langconf;
            this.settings = settings;
        }

        public AbsenceSettings Settings
        {
            get { return settings; }
        }

        /// <summary>The subject of a quick absence: the server's, else the translated default.</summary>
        public string QuickSubject
        {
            get
            {
                // Subject is never null, because AbsenceSettings turns a missing entry into
                // string.Empty, so only the length check is needed before falling back.
                return settings.Subject.Length > 0
                    ? settings.Subject
                    : langconf.EntryString(LanguageIdentifiers.absence_default_quick_absence_text, "Absent");
            }
        }

        public void CreateQuick(IEnumerable<User> users)
        {
            DateTime from, to;
            // from is now, or today's configured start if that is still ahead; to is from plus
            // DurationInMin.
            settings.QuickPeriod(DateTime.Now, out from, out to);
            Create(users, from, to, QuickSubject);
        }

        public void Create(IEnumerable<User> users, DateTime from, DateTime to, string subject)
        {
            List<User> targets = new List<User>();
            // Users that are null or have an empty Dn are skipped without notice; the message
            // below appears only when every user was skipped or the list was empty.
            foreach (User user in users)
            {
                if (user != null && !string.IsNullOrEmpty(user.Dn))
                    targets.Add(user);
            }
            if (targets.Count == 0)
            {
                MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.absence_error_no_user_selected, "No user selected"));
                return;
            }
            // An empty or reversed period is repaired from its start. For example, from 09:00 and
            // to 09:00 gives to = 10:00 with the 60-minute default.
            if (to <= from)
                to = from.AddMinutes(AbsenceSettings.DefaultDurationInMin);

            // If no category is configured, an empty list is sent rather than a list holding an
            // empty string.
            List<string> categories = new List<string>();
            if (settings.Category.Length > 0)
                categories.Add(settings.Category);

            // Captured by every callback of this call, so the error box is shown at most once per
            // Create, however many requests fail.
            bool reported = false;
            foreach (User user in targets)
            {
                // Copied into a local so that each callback logs the dn of its own user.
                string dn = user.Dn;
                gatekeeper.Absence.SetAbsence(dn, from, to, subject, string.Empty, categories, result =>
                {
                    // A successful request leaves no trace here.
                    if (result.Ok)
                        return;
                    Log.LogWarningLowLevel(logId, "Absence not created for " + dn + ": " + result.Result + " " + result.Details);
                    if (!reported)
                    {
                        reported = true;
                        MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.absence_error_no_absence_inserted, "No absence inserted"));
                    }
                });
            }
        }
    }
}
