/*
 * Shows one reused WPF window with the details and participants of a saved calendar entry.
 * DisplayParticipants loads the participants by the item's span id, formats subject, location and
 * duration, and calls ShowParticipantsWpfWindow. That method moves itself onto the window's
 * dispatcher thread, fills the localized labels, sorts the list and starts a worker thread. The
 * worker, UpdateParticipantsList, drops duplicate dns, loads each picture, puts the own user first
 * and posts the rows back to the dispatcher. latestParticipantsRequest is the state these threads
 * share: a result is shown only if its list is still the latest request.
 */
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Brivevan.Cs.App.Zydesk.Properties;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;

using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    /// <summary>
    /// Init sets its data object to this instance, so other components call DisplayParticipants on
    /// the component itself.
    /// </summary>
    internal class cCalendarEntryParticipantsDisplay: FeatureComponent<cCalendarEntryParticipantsDisplay>
    {
        private LanguageConfig lang;
        private CalendarEntryParticipantsProvider calendarEntryParticipantsProvider;
        private UserProvider userProvider;
        private UserBaseProvider userBaseProvider;
        private UserPictureProvider userPictureProvider;
        /// <summary>
        /// List last fetched by DisplayParticipants; the same instance is handed to the window
        /// method and sorted in place there.
        /// </summary>
        private List<Mod.Calendar.CalendarEntryParticipant> calendarEntryParticipantList;
        /// <summary>
        /// The details window, created once in Init and reused for every entry; its Dispatcher
        /// decides which thread UI work must run on.
        /// </summary>
        CalendarEntryParticipants.CalendarEntryParticipants calendarEntryParticipants;
        /// <summary>
        /// Last list handed to a worker thread. It is compared by reference, not content, so
        /// showing equal data again still counts as a newer request.
        /// </summary>
        private List<Mod.Calendar.CalendarEntryParticipant> latestParticipantsRequest;

        /// <summary>
        /// Declares the components that Init later fetches with GetArgument, and passes the Time
        /// license to the base constructor.
        /// </summary>
        public cCalendarEntryParticipantsDisplay() : base( new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<CalendarEntryParticipantsProvider, cCalendarEntryParticipantsProvider>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireFeatureComponent<UserPictureProvider, cUserPictureProvider>();
            RequireFeatureComponent<SearchAccessor, cSearchAccessor>();
        }


        private static String logId = "CalendarEntryParticipantsDisplay";

        protected override void Init(out cCalendarEntryParticipantsDisplay data)
        {
            data = this;
            lang               = GetArgument<LanguageConfig>();
            calendarEntryParticipantsProvider = GetArgument<CalendarEntryParticipantsProvider>();
            var searchAccessor = GetArgument<SearchAccessor>();
            userBaseProvider   = GetArgument<UserBaseProvider>();
            userProvider       = GetArgument<UserProvider>();
            userPictureProvider= GetArgument<UserPictureProvider>();
            // The search accessor is fetched only to hand it to the window; the other providers
            // are kept for the labels and the worker thread.
            calendarEntryParticipants = new Time.CalendarEntryParticipants.CalendarEntryParticipants( searchAccessor );
            // Stays hidden until the first call to ShowParticipantsWpfWindow makes it visible.
            calendarEntryParticipants.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Delegate with the exact signature of ShowParticipantsWpfWindow, needed to pass the
        /// method and its four arguments to Dispatcher.Invoke.
        /// </summary>
        public delegate void ShowParticipantsWpfWindowDelegate(String subject, String location, String duration, List<Mod.Calendar.CalendarEntryParticipant> participants);
        private void ShowParticipantsWpfWindow(String subject, String location, String duration, List<Mod.Calendar.CalendarEntryParticipant> participants)
        {
            // Off the UI thread the call re-enters itself synchronously on the window's dispatcher
            // and returns, so everything below, including the write to latestParticipantsRequest,
            // runs on the UI thread.
            if (!calendarEntryParticipants.Dispatcher.CheckAccess())
            {
                calendarEntryParticipants.Dispatcher.Invoke(DispatcherPriority.Normal, new ShowParticipantsWpfWindowDelegate(ShowParticipantsWpfWindow), subject, location, duration, participants);
                return;
            }



            Log.LogOkLowLevel(logId, "ShowParticipantsWpfWindow for " + subject + " begin");

            // Each label comes from the language config with the English text as fallback; one
            // identifier serves as both window title and caption.
            calendarEntryParticipants.SetWindowTitle(lang.EntryString(LanguageIdentifiers.calendar_entry_appointment_details, "Appointment Details"));

            calendarEntryParticipants.Caption  = lang.EntryString(LanguageIdentifiers.calendar_entry_appointment_details, "Appointment Details");
            calendarEntryParticipants.SubjectValue = subject;
            calendarEntryParticipants.Location = lang.EntryString(LanguageIdentifiers.calendar_entry_participants_location, "Loaction") + ": ";
            calendarEntryParticipants.LocationValue = location;
            calendarEntryParticipants.Duration = lang.EntryString(LanguageIdentifiers.calendar_entry_participants_duration, "Duration") + ": ";
            calendarEntryParticipants.DurationValue = duration;
            // The colon is appended before upper-casing, so the fallback yields PARTICIPANTS:.
            calendarEntryParticipants.Participants = (lang.EntryString(LanguageIdentifiers.calendar_entry_participants, "Participants") + ":").ToUpper();
            calendarEntryParticipants.CloseButtonText = lang.EntryString(LanguageIdentifiers.close, "Close");

            // Height is fitted to the content only while the window is hidden; an already open
            // window keeps its sizing when the entry changes.
            if (!calendarEntryParticipants.IsVisible)
            {
                calendarEntryParticipants.SizeToContent = SizeToContent.Height;
            }

            // Sorts in place by display name under the current culture, ignoring case, so the
            // caller's list is reordered too: anna, Bert, carl come out in that order.
            participants.Sort(( g1, g2 ) =>
                              String.Compare(g1.display_name, g2.display_name, StringComparison.CurrentCultureIgnoreCase));

            // Set on the UI thread before the worker starts, so a later call replaces it and the
            // earlier worker's result is dropped when it arrives.
            latestParticipantsRequest = participants;
            // Each call starts a new thread for the picture lookups, so the window can appear at
            // once; earlier threads keep running, and only their results are ignored.
            var participantsThread = new Thread(() => UpdateParticipantsList(participants));
            participantsThread.Name = "UpdateParticipantsList";
            participantsThread.Start();

            // Shown and restored from minimized right away, before the participant rows arrive
            // from the worker.
            calendarEntryParticipants.Visibility = Visibility.Visible;
            calendarEntryParticipants.WindowState = WindowState.Normal;

            Log.LogOkLowLevel(logId, "ShowParticipantsWpfWindow for " + subject + " end");
        }

        /// <summary>
        /// Runs on the worker thread and builds the display rows from the sorted list. A linear
        /// scan skips any participant whose dn already has a row, so the first one in display-name
        /// order wins.
        /// </summary>
        private void UpdateParticipantsList(List<Mod.Calendar.CalendarEntryParticipant> participants)
        {
            var pars = new List<Participant>();

            foreach (var participant in participants)
            {
                var isDuplicate = false;
                foreach (var par in pars)
                {
                    if (par.ParticipantDn == participant.dn)
                    {
                        isDuplicate = true;
                        break;
                    }
                }

                if (isDuplicate) continue;

                // Each kept participant costs a user lookup and a picture lookup on this thread; a
                // null picture falls back to the generic person image.
                var user = userProvider.GetUserFromDn(participant.dn);

                System.Drawing.Image picture = userPictureProvider.GetPicture(user);
                if (picture == null)
                {
                    picture = Resources.person;
                }

                // Check if participant is me
                if (participant.dn == userBaseProvider.OwnUser.Dn)
                {
                    // The own user is inserted at index 0 with the participant_me marker, so it
                    // heads the list ahead of the alphabetical order; everyone else is appended
                    // without a marker.
                    Image participantMeImage = Resources.participant_me;
                    pars.Insert(0, new Participant(picture, participantMeImage, participant.display_name, participant.dn));
                }
                else
                {
                    pars.Add(new Participant(picture, null, participant.display_name, participant.dn));
                }
            }

            // Hands the list back to the UI thread through ShowParticipants, unless a newer
            // request has been made since.
            calendarEntryParticipants.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                // Runs on the UI thread, the same thread that writes latestParticipantsRequest, so
                // the check and the write never interleave; if a newer list was requested
                // meanwhile, these rows are discarded.
                if (ReferenceEquals(participants, latestParticipantsRequest))
                {
                    ShowParticipants(pars);
                }
            }));
        }

        public delegate void ShowParticipantsDelegate(List<Participant> par);
        /// <summary>
        /// Assigns the finished rows to the window, first moving onto its dispatcher when called
        /// from another thread; from UpdateParticipantsList it already runs there.
        /// </summary>
        private void ShowParticipants(List<Participant> par)
        {
            if (!calendarEntryParticipants.Dispatcher.CheckAccess())
            {
                calendarEntryParticipants.Dispatcher.Invoke(DispatcherPriority.Normal, new ShowParticipantsDelegate(ShowParticipants), par);
                return;
            }
            calendarEntryParticipants.ParticipantsList = par;
        }

        /// <summary>
        /// Does nothing for an unsaved item or for one without participants; in that case the
        /// window keeps whatever it showed before.
        /// </summary>
        public void DisplayParticipants(CalendarItem calendarItem)
        {
            // Check if appointment is saved
            if (calendarItem.Id == 0)
                return;

            // Participants are looked up by SpanId, not by Id.
            calendarEntryParticipantList = calendarEntryParticipantsProvider.GetEntryParticipants(calendarItem.SpanId);

            if ( calendarEntryParticipantList.Count > 0)
            {
                // A null subject or location becomes an empty string, so the window never receives
                // null text.
                string subject = "";
                if (calendarItem.Subject != null)
                {
                    subject = calendarItem.Subject;
                }

                String location = "";
                if (calendarItem.Location != null)
                {
                    location = calendarItem.Location;
                }

                String duration;
                // Only the date parts are compared, so a span from 14:00 to midnight of the next
                // day uses the two-date form. Dates use the current culture's long format and
                // times use 24-hour HH:mm.
                if (calendarItem.PeriodBegin.Date == calendarItem.PeriodEnd.Date)
                {
                    // Same day, e.g.: 17 Nov 2016, 14:00 - 16:00
                    duration = calendarItem.PeriodBegin.ToLongDateString() + ", " + calendarItem.PeriodBegin.ToString("HH:mm") + " - " + calendarItem.PeriodEnd.ToString("HH:mm");
                }
                else
                {
                    // Different days, e.g.: 17 Nov 2016, 14:00 - 18 Nov 2016, 16:00
                    duration = calendarItem.PeriodBegin.ToLongDateString() + ", " + calendarItem.PeriodBegin.ToString("HH:mm") + " - " + calendarItem.PeriodEnd.ToLongDateString() + ", " + calendarItem.PeriodEnd.ToString("HH:mm");
                }

                ShowParticipantsWpfWindow(subject, location, duration, calendarEntryParticipantList);
            }
        }
    }
}
