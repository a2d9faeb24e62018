/*
 * Implements a Windows Forms control for planning shared car trips. It has two tabs: one searches
 * drivers and passengers over the dates picked in a calendar, and one lists the user's own trips
 * and seat requests. Below both tabs sits a shared trip-information panel. Init stores the
 * database, mail, scheduler and user services, then fills the location lists and the own lists.
 * Selecting a row routes a Trip through FillTripInformation, which sets showingTrip; the save,
 * cancel and direction handlers all read that field. Saving, reserving, leaving and cancelling
 * write to the database, mail affected users through the background scheduler, then re-run the
 * search and redraw the lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Text.RegularExpressions;
using Brivevan.Cs.Mod.Form;
using System.Drawing;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
  /// <summary>
  /// The fields at the end are created by InitializeComponent, so the constructor must call it
  /// before wiring any handler that touches a control.
  /// </summary>
  public class TripPlanningControl : UserControl { 
    /// <summary>
    /// Supplies OwnUser, the signed-in user, which is compared with == against trip drivers and
    /// request owners to decide between editing and read-only viewing.
    /// </summary>
    private UserBaseProvider userBaseProvider;       

    /// <summary>
    /// Multi-date calendar whose SelectedDates drive searchButton_Click; the host can reach it
    /// read-only through DatePicker.
    /// </summary>
    private DatePicker datePicker = null;
    public DatePicker DatePicker
    {
      get { return this.datePicker; }
    }
    private MessageForm messageForm = null;
    /// <summary>
    /// When true, FormatLocation drops found requests where neither From nor To matched
    /// regex_match.
    /// </summary>
    private bool onlyMatches = false;
    /// <summary>
    /// Kept by Localize for text built later, such as mail subjects, invite prompts and schedule
    /// lines. Localize must therefore run before any handler that composes such text.
    /// </summary>
    private LanguageConfig langconf = null;
    /// <summary>
    /// Default English texts that Localize replaces. leavingAt, homeAt and freeSeats are prefixes
    /// with a time or a count appended directly, so their trailing space or colon-space is part of
    /// the value.
    /// </summary>
    private string leavingAt = "Leaving at ";
    private string homeAt = "Home at ";
    private string freeSeats = "Free seats: ";
    private string sureToCancel = "Are you sure you want to cancel your trip? You have passengers!";
    private string sureToCancelReturn = "Are you sure you want to cancel the trip home? You have passengers!";
    private string sureToCancelOut = "Are you sure you want to cancel the trip out? You have passengers!";
    private string warning = "Warning";
    private string no = "no";
    private string yes = "yes";
    private string outString = "Out";
    private string both = "Both";
    private string home = "Home";
    /// <summary>
    /// Optional pattern and replacement applied case-insensitively to location names in
    /// FillLocations and to request endpoints in FormatLocation. Rewriting runs when either string
    /// is non-empty.
    /// </summary>
    private string regex_match = String.Empty;
    private string regex_replace = String.Empty;

    /// <summary>
    /// Builds the designer controls, then hooks the four date boxes. Moving a begin date drags its
    /// end date along, and moving an end date before its begin date pulls the begin date back.
    /// </summary>
    public TripPlanningControl()
    {
      InitializeComponent();

      tripArrivalDateTextBox.DateChanged += new DateTextBox.DateChangedHandler(tripArrivalDateTextBox_DateChanged);
      tripReturnDateTextBox.DateChanged += new DateTextBox.DateChangedHandler(tripReturnDateTextBox_DateChanged);
      myMeetingStartDateTextBox.DateChanged += new DateTextBox.DateChangedHandler(myMeetingStartDateTextBox_DateChanged);
      myMeetingOverDateTextBox.DateChanged += new DateTextBox.DateChangedHandler(myMeetingOverDateTextBox_DateChanged);
    }

    /// <summary>
    /// Keeps the meeting-over date from falling before the start date by pulling the start date
    /// down to it. It then rebuilds the over-hour list, because a same-day or cross-day meeting
    /// changes which end hours are allowed.
    /// </summary>
    void myMeetingOverDateTextBox_DateChanged(DateTextBox sender, TimeSpan change)
    {
      if (myMeetingOverDateTextBox.SelectedDate < myMeetingStartDateTextBox.SelectedDate)
      {
        myMeetingStartDateTextBox.SelectedDate = myMeetingOverDateTextBox.SelectedDate;
      }

      UpdateEndHour(myMeetingStartHourComboBox, myMeetingOverHourComboBox, myMeetingStartDateTextBox, myMeetingOverDateTextBox);
    }

    /// <summary>
    /// Shifts the over date by the same delta so the meeting keeps its span. Example: the start
    /// moves from day 10 to day 12 (change +2) while over was day 11, so overDate is day 13, which
    /// is not before 12, and over becomes day 13. The shift is skipped only when it would leave
    /// over before the new start.
    /// </summary>
    void myMeetingStartDateTextBox_DateChanged(DateTextBox sender, TimeSpan change)
    {
      DateTime overDate = myMeetingOverDateTextBox.SelectedDate + change;

      if (overDate >= myMeetingStartDateTextBox.SelectedDate)
      {
        myMeetingOverDateTextBox.SelectedDate += change;
      }
      UpdateEndHour(myMeetingStartHourComboBox, myMeetingOverHourComboBox, myMeetingStartDateTextBox, myMeetingOverDateTextBox);
    }

    /// <summary>
    /// Mirrors the meeting-over handler for the trip panel. It moves the arrival date only when the
    /// arrival row is enabled, because a home-only trip has no outbound leg. It then refreshes the
    /// return hours and both computed time labels.
    /// </summary>
    void tripReturnDateTextBox_DateChanged(DateTextBox sender, TimeSpan change)
    {
      if (tripArrivalDateTextBox.Enabled)
      {
        if (tripReturnDateTextBox.SelectedDate < tripArrivalDateTextBox.SelectedDate)
        {
          tripArrivalDateTextBox.SelectedDate = tripReturnDateTextBox.SelectedDate;
        }
      }

      UpdateEndHour(tripArrivalHourComboBox, tripReturnHourComboBox, tripArrivalDateTextBox, tripReturnDateTextBox);
      UpdateHome();
      UpdateLeaving();
    }

    /// <summary>
    /// When the return box holds DateTime.MinValue, the return date is not moved and the end hours
    /// are not rebuilt. Otherwise the return date follows by the same delta, but only while its row
    /// is enabled and only if the result is not before the new arrival date.
    /// </summary>
    void tripArrivalDateTextBox_DateChanged(DateTextBox sender, TimeSpan change)
    {
      if (tripReturnDateTextBox.SelectedDate != DateTime.MinValue)
      {
        // This local hides the home direction-string field within this block.
        DateTime home = tripReturnDateTextBox.SelectedDate + change;

        if (tripReturnDateTextBox.Enabled)
        {
          if (home >= tripArrivalDateTextBox.SelectedDate)
          {
            tripReturnDateTextBox.SelectedDate += change;
          }
        }

        UpdateEndHour(tripArrivalHourComboBox, tripReturnHourComboBox, tripArrivalDateTextBox, tripReturnDateTextBox);
      }

      UpdateHome();
      UpdateLeaving();
    }

    /// <summary>
    /// Copies translated texts onto every tab, label, column header and button, and into the string
    /// fields used later to compose labels and messages. Both day-name arrays are ordered Sunday
    /// first: full names for the today display, short names for the date picker.
    /// </summary>
    public void Localize(LanguageConfig langconf)
    {
      this.langconf = langconf;

      findTabPage.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_find_companions);

      dateDisplay.dayNames = new string[] {
        langconf.EntryString(LanguageIdentifiers.calendar_full_sunday),
        langconf.EntryString(LanguageIdentifiers.calendar_full_monday),
        langconf.EntryString(LanguageIdentifiers.calendar_full_tuesday),
        langconf.EntryString(LanguageIdentifiers.calendar_full_wednesday),
        langconf.EntryString(LanguageIdentifiers.calendar_full_thursday),
        langconf.EntryString(LanguageIdentifiers.calendar_full_friday),
        langconf.EntryString(LanguageIdentifiers.calendar_full_saturday)
      };

      datePicker.DayNames = new string[] {
        langconf.EntryString(LanguageIdentifiers.calendar_sunday),
        langconf.EntryString(LanguageIdentifiers.calendar_monday),
        langconf.EntryString(LanguageIdentifiers.calendar_tuesday),
        langconf.EntryString(LanguageIdentifiers.calendar_wednesday),
        langconf.EntryString(LanguageIdentifiers.calendar_thursday),
        langconf.EntryString(LanguageIdentifiers.calendar_friday),
        langconf.EntryString(LanguageIdentifiers.calendar_saturday)
      };

      findFromLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      findToLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      searchButton.Text = langconf.EntryString(LanguageIdentifiers.search);

      findNeedTransportLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_need_transportation);
      findNeedTransportationName.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_name);
      findNeedTransportationDate.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_date);
      findNeedTransportationMeetingStart.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_meeting_start);
      findNeedTransportationMeetingEnd.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_meeting_end);
      findNeedTransportationWaiting.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_waiting);
      findNeedTransportationFrom.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      findNeedTransportationTo.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      findRegisterDriverButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_register_as_driver);
      findInviteButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_invite) + "...";

      findDriversLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_drivers);
      findDriversName.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_name);
      findDriversFrom.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      findDriversFree.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_free_seats);
      findDriversDeparture.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_departure);
      findDriversArrival.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_arrival);
      findDriversTo.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      findReserveOnewayButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_reserve_one_way_seat);
      findReserveRoundtripButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_reserve_roundtrip_seat);

      myTripsTabPage.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_my_trips);
      myRegisteredTripsLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_registered_trips);
      myRegisteredDriver.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_driver);
      myRegisteredFrom.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      myRegisteredTo.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      myRegisteredArrival.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_arrival);
      myRegisteredDeparture.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_departure);
      myRegisteredFree.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_free_seats);
      myNeedTransportationLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_need_transportation);
      myNeedFrom.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      myNeedTo.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      myNeedDate.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_date);
      myNeedArrival.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_arrival);
      myLeaveButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_leave);
      myNeedFrom.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      myNeedTo.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      myNeedReturn.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_return);
      myCancelRequestButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_cancel_request);
      myRegisterAsDriverButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_register_as_driver);
      mySignupGroupBox.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_sign_up_for_transportation);
      myFromLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      myToLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      myMeetingStartLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_meeting_start);
      mySignUpButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_sign_up_for_seat);
      myDirectionLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_direction);
      myMeetingOverLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_meeting_over);
      myDirectionLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_direction);

      tripGroupBox.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_trip_information);

      tripDriverLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_driver);
      tripFromLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
      tripToLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
      tripSeatsLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_seats);
      tripRemarksLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_remarks);
      tripArrivalLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_arrival);
      tripReturnLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_return);
      tripDurationLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_duration);

      // The separator is appended here because the entry holds only the words. UpdateLeaving and
      // UpdateHome add the time straight after it.
      leavingAt = langconf.EntryString(LanguageIdentifiers.trip_planning_leaving_at) + " ";
      homeAt = langconf.EntryString(LanguageIdentifiers.trip_planning_home_at) + " ";
      // The computed labels are blanked rather than translated. UpdateLeaving, UpdateHome and
      // UpdateFreeSeats fill them once a trip is shown.
      tripLeavingAtLabel.Text = "";
      tripHomeAtLabel.Text = "";
      tripCompanionsOutLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_companions_heading_out);
      tripCompanionsHomeLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_companions_heading_home);
      tripOutFreeSeatsLabel.Text = "";
      tripHomeFreeSeatsLabel.Text = "";
      freeSeats = langconf.EntryString(LanguageIdentifiers.trip_planning_free_seats) + ": ";
      tripSaveButton.Text = langconf.EntryString(LanguageIdentifiers.save);
      tripCancelButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_cancel_trip);
      directionLabel.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_direction);

      // These three strings become the direction combo items in Init, in the order out, both,
      // home. The rest of the class switches on indices 0, 1 and 2 of that order.
      outString = langconf.EntryString(LanguageIdentifiers.trip_planning_direction_out);
      home = langconf.EntryString(LanguageIdentifiers.trip_planning_direction_home);
      both = langconf.EntryString(LanguageIdentifiers.trip_planning_direction_both);

      sureToCancelReturn = langconf.EntryString(LanguageIdentifiers.trip_planning_warning_are_you_sure_you_want_to_cancel_the_trip_home_you_have_passengers);
      sureToCancelOut = langconf.EntryString(LanguageIdentifiers.trip_planning_warning_are_you_sure_you_want_to_cancel_the_trip_out_you_have_passengers);
      sureToCancel = langconf.EntryString(LanguageIdentifiers.trip_planning_warning_are_you_sure_you_want_to_cancel_your_trip_you_have_passengers);

      no = langconf.EntryString(LanguageIdentifiers.no);
      yes = langconf.EntryString(LanguageIdentifiers.yes);

      closeButton.Text = langconf.EntryString(LanguageIdentifiers.close);
    }

        /// <summary>
        /// Stores the collaborators, then loads in a fixed order. Direction items come first so
        /// SelectedIndex 1 (both) can be set. FillLocations must precede FillFind and FillMyTrips,
        /// which copy the locations list into combos. DisableTripInformation then empties the
        /// panel, and finally the date picker selects tripDate.
        /// </summary>
        public void Init(UserBaseProvider userBaseProvider, DateTime tripDate, TripPlanningDb db, MessageForm messageForm, UserProvider userProvider, BackgroundScheduler scheduler, MailClient mailClient, string regex_match, string regex_replace, bool onlyMatches)
    {
      this.userBaseProvider = userBaseProvider;
      this.db = db;
      this.messageForm = messageForm;
      this.userProvider = userProvider;
      this.scheduler = scheduler;
      this.mailClient = mailClient;
      this.regex_match = regex_match;
      this.regex_replace = regex_replace;
      this.onlyMatches = onlyMatches;

      tripDirectionComboBox.Items.Add(outString);
      tripDirectionComboBox.Items.Add(both);
      tripDirectionComboBox.Items.Add(home);
      // Raises directionComboBox_SelectedIndexChanged. With no trip shown, TripOutDataEnable and
      // TripReturnDataEnable change nothing because both require showingTrip.
      tripDirectionComboBox.SelectedIndex = 1;

      myDirectionComboBox.Items.Add(outString);
      myDirectionComboBox.Items.Add(both);
      myDirectionComboBox.Items.Add(home);
      // Raises myDirectionComboBox_SelectedIndexChanged, which enables both meeting rows and seeds
      // empty ones with today and hour 15. FillMyTrips(tripDate) below then overwrites those
      // values with tripDate, 09:00 and 15:00.
      myDirectionComboBox.SelectedIndex = 1;

      FillLocations();
      FillFind();
      FillMyTrips(tripDate);
      DisableTripInformation();
      datePicker.SelectDate(tripDate);
    }

    /// <summary>
    /// Gateway for trips, guests and requests; every read and write in this control goes through
    /// it.
    /// </summary>
    private TripPlanningDb db;
    private UserProvider userProvider;
    /// <summary>
    /// The own trips in sorted order; row i of myRegisteredTripsListView is myTrips[i], so
    /// FillMyTrips always rebuilds both together.
    /// </summary>
    private List<TripDrive> myTrips;
    /// <summary>
    /// Search results. Indices from findDriversListView select from this list, and
    /// searchButton_Click replaces it on every search.
    /// </summary>
    private List<TripDrive> foundTrips;
    /// <summary>
    /// Requests shown in findNeedTransportListView, in row order; searchButton_Click rebuilds this
    /// list too.
    /// </summary>
    private List<TripRequest> foundRequests;
    /// <summary>
    /// The own requests in the same order as myNeedListView rows; used by the cancel and
    /// register-as-driver buttons.
    /// </summary>
    private List<TripRequest> myRequests;
    private MailClient mailClient;
    private BackgroundScheduler scheduler;
    /// <summary>
    /// The request a new trip was started from by a Register-as-driver button. FillTripInformation
    /// resets it to null, so those click handlers assign it after calling EditTripInformation.
    /// </summary>
    private TripRequest selectedRequest = null;
    /// <summary>
    /// Sorted, de-duplicated location names shared by every location combo.
    /// </summary>
    private List<string> locations;

    /// <summary>
    /// Builds the sorted, case-insensitively de-duplicated location list. De-duplication runs after
    /// the regex rewrite and the sort, because rewriting can turn different names into the same
    /// text and only sorting makes duplicates adjacent.
    /// </summary>
    private void FillLocations()
    {
      locations = new List<string>(db.GetLocations());

      if (!String.IsNullOrEmpty(regex_match) || !String.IsNullOrEmpty(regex_replace))
      {
        for (int i = 0; i < locations.Count; i++)
        {
          // A new Regex is built for each location; an invalid regex_match throws here.
          Regex regex = new Regex(regex_match, RegexOptions.IgnoreCase);
          if (regex.IsMatch(locations[i]))
          {
            locations[i] = regex.Replace(locations[i], regex_replace);
          }
        }
      }

      locations.Sort();

      // Compares each entry with the one before it. The i-- after RemoveAt re-tests the same slot
      // against its new neighbour, so runs of three or more collapse too. Example: ["A","a","a"]
      // removes index 1 twice and leaves ["A"].
      for (int i = 1; i < locations.Count; i++)
      {
        if (locations[i].ToLower() == locations[i - 1].ToLower())
        {
          locations.RemoveAt(i--);
        }
      }
    }

    /// <summary>
    /// Clears showingTrip first, so that SetTripBoxesEnabled(false) below finds no trip and every
    /// showingTrip-based guard turns off. It then empties every field of the panel.
    /// </summary>
    private void DisableTripInformation()
    {
      showingTrip = null;

      tripDriverTextBox.Text = "";
      tripFromComboBox.Items.Clear();
      tripToComboBox.Items.Clear();
      tripFromComboBox.Text = "";
      tripToComboBox.Text = "";
      tripSeatsComboBox.Items.Clear();
      tripArrivalDateTextBox.Clear();
      tripArrivalHourComboBox.Items.Clear();
      tripArrivalMinuteComboBox.Items.Clear();
      tripReturnDateTextBox.Clear();
      tripReturnHourComboBox.Items.Clear();
      tripReturnMinuteComboBox.Items.Clear();
      tripDurationHourComboBox.Items.Clear();
      tripDurationMinuteComboBox.Items.Clear();
      tripLeavingAtLabel.Text = "";
      tripHomeAtLabel.Text = "";
      tripOutCompanionsListBox.Items.Clear();
      tripHomeCompanionsListBox.Items.Clear();
      tripOutFreeSeatsLabel.Text = "";
      tripHomeFreeSeatsLabel.Text = "";
      tripRemarksTextBox.Text = "";
      // Any index change this raises reaches directionComboBox_SelectedIndexChanged as -1, which
      // matches no case.
      tripDirectionComboBox.SelectedItem = null;

      SetTripBoxesEnabled(false);
    }

    /// <summary>
    /// Used for the own user's trips and for new trips, which are created with the own user as
    /// driver.
    /// </summary>
    private void EditTripInformation(Trip trip)
    {
      FillTripInformation(trip);
      SetTripBoxesEnabled(true);
    }

    /// <summary>
    /// Used for trips driven by others: the data is shown but every edit control stays disabled.
    /// </summary>
    private void ShowTripInformation(Trip trip)
    {
      FillTripInformation(trip);
      SetTripBoxesEnabled(false);
    }

    private Trip showingTrip = null;

    /// <summary>
    /// Central switch for the panel's edit state. The request is combined with having a trip shown.
    /// The arrival and return rows are further gated by whether the trip has that leg, meaning a
    /// non-null ArrivalHour or ReturnHour. Seats can change only on an unsaved trip, marked by Id
    /// -1.
    /// </summary>
    private void SetTripBoxesEnabled(bool enable)
    {
      // Once enable is false, the && expressions below short-circuit, so showingTrip is
      // dereferenced only when it is not null.
      enable = enable & showingTrip != null;

      tripFromComboBox.Enabled = enable;
      tripToComboBox.Enabled = enable;
      tripRemarksTextBox.Enabled = enable;
      tripArrivalDateTextBox.Enabled = enable && showingTrip.ArrivalHour != null;
      tripArrivalHourComboBox.Enabled = enable && showingTrip.ArrivalHour != null;
      tripArrivalMinuteComboBox.Enabled = enable && showingTrip.ArrivalHour != null;
      tripReturnDateTextBox.Enabled = enable && showingTrip.ReturnHour != null;
      tripReturnHourComboBox.Enabled = enable && showingTrip.ReturnHour != null;
      tripReturnMinuteComboBox.Enabled = enable && showingTrip.ReturnHour != null;
      tripDurationHourComboBox.Enabled = enable;
      tripDurationMinuteComboBox.Enabled = enable;
      tripOutCompanionsListBox.Enabled = enable;
      tripHomeCompanionsListBox.Enabled = enable;
      

      // Save also needs both location texts, so it is evaluated by TryEnableSaveTrip rather than
      // simply switched on.
      if (enable)
      {
        TryEnableSaveTrip();
      }
      else
      {
        tripSaveButton.Enabled = false;
      }

      tripCancelButton.Enabled = enable;

      tripSeatsComboBox.Enabled = showingTrip != null && showingTrip.Id == -1 && enable;

      tripDirectionComboBox.Enabled = enable;

      // The direction index follows from which legs exist. No arrival means home-only (2), no
      // return means out-only (0), and both legs mean 1. Setting it raises
      // directionComboBox_SelectedIndexChanged, which enables or clears the rows to match.
      if (showingTrip != null)
      {
        if (showingTrip.ArrivalHour == null)
        {
          this.tripDirectionComboBox.SelectedIndex = 2;
        }
        else if (showingTrip.ReturnHour == null)
        {
          this.tripDirectionComboBox.SelectedIndex = 0;
        }
        else
        {
          this.tripDirectionComboBox.SelectedIndex = 1;
        }
      }
    }

    /// <summary>
    /// Save is allowed only while both location boxes are enabled and hold non-empty text. It is
    /// re-checked on every selection change and keystroke in either box.
    /// </summary>
    private void TryEnableSaveTrip()
    {
      if (tripFromComboBox.Enabled && tripToComboBox.Enabled
        && !String.IsNullOrEmpty(tripFromComboBox.Text) && !String.IsNullOrEmpty(tripToComboBox.Text))
      {
        tripSaveButton.Enabled = true;
      }
      else
      {
        tripSaveButton.Enabled = false;
      }
    }

    #region Find Companions
    /// <summary>
    /// The search tab's From and To boxes both list every known location.
    /// </summary>
    private void FillFind()
    {
      FillLocationComboBox(findFromComboBox);
      FillLocationComboBox(findToComboBox);
    }
    #endregion

    #region My Trips
    /// <summary>
    /// Loads the own trips and requests, then prepares the sign-up group with a default meeting
    /// from 09:00 to 15:00 on tripDate. Setting the dates and hours raises the date and start-hour
    /// handlers, which rebuild the over-hour list again after the UpdateEndHour call here.
    /// </summary>
    private void FillMyTrips(DateTime tripDate)
    {
      FillMyTrips();
      FillMyRequests();

      FillLocationComboBox(myFromComboBox);
      FillLocationComboBox(myToComboBox);
      FillHourComboBox(myMeetingStartHourComboBox);
      FillMinuteComboBox(myMeetingStartMinuteComboBox);
      FillHourComboBox(myMeetingOverHourComboBox);
      FillMinuteComboBox(myMeetingOverMinuteComboBox);
      UpdateEndHour(myMeetingStartHourComboBox, myMeetingOverHourComboBox, myMeetingStartDateTextBox, myMeetingOverDateTextBox);
      myMeetingStartDateTextBox.SelectedDate = tripDate;
      myMeetingStartHourComboBox.SelectedItem = Trip.Hour.h09;
      myMeetingStartMinuteComboBox.SelectedItem = Trip.Minute.m00;
      myMeetingOverDateTextBox.SelectedDate = tripDate;
      myMeetingOverHourComboBox.SelectedItem = Trip.Hour.h15;
      myMeetingOverMinuteComboBox.SelectedItem = Trip.Minute.m00;
    }

    /// <summary>
    /// Rebuilds myTrips for the own user and the matching list view, keeping row index equal to
    /// list index for the selection and leave handlers. The sub-items follow the header order:
    /// driver, from, to, leaving, arrival, free seats.
    /// </summary>
    private void FillMyTrips()
    {
      myTrips = new List<TripDrive>(db.FindTrips(userBaseProvider.OwnUser));
      myTrips.Sort();
      ListViewItem[] items = new ListViewItem[myTrips.Count];
      int i = 0;
      foreach (TripDrive trip in myTrips)
      {
        int j = 0;
        ListViewItem item = new ListViewItem(trip.Trip.Driver.DisplayName);
        ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[5];
		
        subItems[j++] = new ListViewItem.ListViewSubItem(item, trip.From);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, trip.To);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, FormatDate(trip.LeavingDate) + " " + trip.LeavingHour + ":" + trip.LeavingMinute);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, FormatDate(trip.ArrivalDate) + " " + trip.ArrivalHour + ":" + trip.ArrivalMinute);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, trip.FreeSeats.ToString());
        item.SubItems.AddRange(subItems);
        items[i++] = item;
      }
      myRegisteredTripsListView.Items.Clear();
      myRegisteredTripsListView.Items.AddRange(items);
    }

    /// <summary>
    /// Fetches the own requests dated from today to two years ahead, passing empty from and to
    /// strings. A return request shows its time in the last (return) column and an outbound one in
    /// the arrival column; the other column stays blank.
    /// </summary>
    private void FillMyRequests()
    {
      myRequests = new List<TripRequest>(db.GetTripRequests(userBaseProvider.OwnUser, DateTime.Today, DateTime.Today.AddYears(2), "", ""));

      ListViewItem[] newItems = new ListViewItem[myRequests.Count];
      int i = 0;
      foreach (TripRequest request in myRequests)
      {
        int j = 0;
        ListViewItem item = new ListViewItem(request.From);
        ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[4];
        subItems[j++] = new ListViewItem.ListViewSubItem(item, request.To);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, FormatDate(request.Date));

        if (request.IsReturn)
        {
          subItems[j++] = new ListViewItem.ListViewSubItem(item, "");
          subItems[j++] = new ListViewItem.ListViewSubItem(item, request.Hour.ToString() + ":" + request.Minute.ToString());
        }
        else
        {
          subItems[j++] = new ListViewItem.ListViewSubItem(item, request.Hour.ToString() + ":" + request.Minute.ToString());
          subItems[j++] = new ListViewItem.ListViewSubItem(item, "");
        }

        item.SubItems.AddRange(subItems);

        newItems[i++] = item;
      }

      myNeedListView.Items.Clear();
      myNeedListView.Items.AddRange(newItems);
    }
    #endregion

    #region Trips
    /// <summary>
    /// Orders trips by arrival date, in the shape of a Comparison&lt;Trip&gt;.
    /// </summary>
    private int tripArrivalDateComparison(Trip a, Trip b)
    {
      return (a.ArrivalDate.CompareTo(b.ArrivalDate));
    }

    /// <summary>
    /// Reloads the trip's guests from the database. Guests with direction Outbound go to GuestsOut
    /// and all other directions go to GuestsHome. Both lists are cleared first, so repeated calls
    /// do not duplicate anyone.
    /// </summary>
    private void FillGuests(Trip trip)
    {
      TripGuest[] guests = db.GetGuests(trip);

      trip.GuestsHome.Clear();
      trip.GuestsOut.Clear();

      foreach (TripGuest guest in guests)
      {
        if (guest.direction == TripDrive.Direction.Outbound)
        {
          trip.GuestsOut.Add(guest.user);
        }
        else
        {
          trip.GuestsHome.Add(guest.user);
        }
      }

      Array.Sort(guests);
    }

    /// <summary>
    /// Loads a trip into the panel as showingTrip and clears selectedRequest. A leg with a null
    /// hour is blanked and disabled. Guest lists are copied into the companion boxes before
    /// UpdateFreeSeats counts them. The return-hour branch tests the arrival hour box's current
    /// Enabled state, which SetTripBoxesEnabled sets only after this method returns, so that state
    /// is left over from the previous display.
    /// </summary>
    private void FillTripInformation(Trip trip)
    {
      showingTrip = trip;
      selectedRequest = null;

      FillGuests(trip);

      tripDriverTextBox.Text = trip.Driver.DisplayName;
      FillLocationComboBox(tripFromComboBox);
      tripFromComboBox.Text = trip.From;
      FillLocationComboBox(tripToComboBox);
      tripToComboBox.Text = trip.To;
      FillSeatsComboBox(tripSeatsComboBox);
      tripSeatsComboBox.SelectedItem = trip.Seats;

      if (trip.ArrivalHour != null)
      {
        // Setting the date raises tripArrivalDateTextBox_DateChanged, which may move the return
        // date before it is set below.
        tripArrivalDateTextBox.SelectedDate = trip.ArrivalDate;
        FillHourComboBox(tripArrivalHourComboBox);
        tripArrivalHourComboBox.SelectedItem = trip.ArrivalHour;
        FillMinuteComboBox(tripArrivalMinuteComboBox);
        tripArrivalMinuteComboBox.SelectedItem = trip.ArrivalMinute;
      }
      else
      {
        tripArrivalDateTextBox.Enabled = false;
        tripArrivalHourComboBox.Enabled = false;
        tripArrivalMinuteComboBox.Enabled = false;
        tripArrivalHourComboBox.Items.Clear();
        tripArrivalMinuteComboBox.Items.Clear();
        tripArrivalDateTextBox.Clear();
      }

      if (trip.ReturnHour != null)
      {
        if (tripArrivalHourComboBox.Enabled)
        {
          // The return hours start at the arrival hour's value. Example: an arrival at 08 offers
          // return hours 08 to 23.
          FillHourComboBox(tripReturnHourComboBox, ((Trip.Hour)tripArrivalHourComboBox.SelectedItem).Value);
        }
        else
        {
          FillHourComboBox(tripReturnHourComboBox);
        }

        tripReturnDateTextBox.SelectedDate = trip.ReturnDate;

        // The stored hour is selected only if it is offered. A return at 07 against a list
        // starting at 08 stays unselected.
        if (tripReturnHourComboBox.Items.Contains(trip.ReturnHour))
        {
          tripReturnHourComboBox.SelectedItem = trip.ReturnHour;
        }

        FillMinuteComboBox(tripReturnMinuteComboBox);
        tripReturnMinuteComboBox.SelectedItem = trip.ReturnMinute;
      }
      else
      {
        tripReturnDateTextBox.Enabled = false;
        tripReturnHourComboBox.Enabled = false;
        tripReturnMinuteComboBox.Enabled = false;
        tripReturnHourComboBox.Items.Clear();
        tripReturnMinuteComboBox.Items.Clear();
        tripReturnDateTextBox.Clear();
      }

      FillDurationHourComboBox();
      // The duration boxes hold plain ints, so the Value of the trip's duration objects is
      // selected.
      tripDurationHourComboBox.SelectedItem = trip.DurationHour.Value;
      FillDurationMinuteComboBox();
      tripDurationMinuteComboBox.SelectedItem = trip.DurationMinute.Value;
      tripRemarksTextBox.Text = trip.Remarks;
      tripHomeCompanionsListBox.Items.Clear();
      foreach (UserBase user in trip.GuestsHome)
      {
        tripHomeCompanionsListBox.Items.Add(user);
      }
      tripOutCompanionsListBox.Items.Clear();
      foreach (UserBase user in trip.GuestsOut)
      {
        tripOutCompanionsListBox.Items.Add(user);
      }
      UpdateFreeSeats();

      // The seat count is fixed once a trip has a database id; only an unsaved trip (Id -1) keeps
      // the box usable.
      if (!(trip.Id == -1))
      {
        tripSeatsComboBox.Enabled = false;
      }


    }

    /// <summary>
    /// Offers trip durations from 0 to 19 whole hours.
    /// </summary>
    private void FillDurationHourComboBox()
    {
      tripDurationHourComboBox.Items.Clear();

      for (int i = 0; i < 20; i++)
      {
        tripDurationHourComboBox.Items.Add(i);
      }
    }

    /// <summary>
    /// Offers minutes in 15-minute steps, matching the Trip.Minute choices elsewhere.
    /// </summary>
    private void FillDurationMinuteComboBox()
    {
      tripDurationMinuteComboBox.Items.Clear();

      tripDurationMinuteComboBox.Items.Add(0);
      tripDurationMinuteComboBox.Items.Add(15);
      tripDurationMinuteComboBox.Items.Add(30);
      tripDurationMinuteComboBox.Items.Add(45);
    }

    /// <summary>
    /// Shows the departure time as the arrival time minus the duration. Example: arrival 09:00 with
    /// 1 h and 30 min gives "Leaving at 07:30". Nothing changes while the arrival hour or either
    /// duration box has no selection, or while the label is disabled.
    /// </summary>
    private void UpdateLeaving()
    {
      if (tripArrivalHourComboBox.SelectedItem != null && tripDurationHourComboBox.SelectedItem != null && tripDurationMinuteComboBox.SelectedItem != null)
      {
        Trip.Hour hour = (Trip.Hour)tripArrivalHourComboBox.SelectedItem;
        Trip.Minute minute = (Trip.Minute)tripArrivalMinuteComboBox.SelectedItem;
        int durationHour = (int)tripDurationHourComboBox.SelectedItem;
        int durationMinute = (int)tripDurationMinuteComboBox.SelectedItem;

        if (tripLeavingAtLabel.Enabled)
        {
          tripLeavingAtLabel.Text = leavingAt + CalcLeaveTime(hour, minute, durationHour, durationMinute, false);
        }
      }
    }

    /// <summary>
    /// Shows the arrival home as the return departure plus the duration. Example: a return at 16:45
    /// with 0 h and 30 min gives "Home at 17:15".
    /// </summary>
    private void UpdateHome()
    {
      if (tripReturnHourComboBox.SelectedItem != null && tripDurationHourComboBox.SelectedItem != null && tripDurationMinuteComboBox.SelectedItem != null)
      {
        Trip.Hour hour = (Trip.Hour)tripReturnHourComboBox.SelectedItem;
        Trip.Minute minute = (Trip.Minute)tripReturnMinuteComboBox.SelectedItem;
        int durationHour = (int)tripDurationHourComboBox.SelectedItem;
        int durationMinute = (int)tripDurationMinuteComboBox.SelectedItem;

        if (tripHomeAtLabel.Enabled)
        {
          tripHomeAtLabel.Text = homeAt + CalcLeaveTime(hour, minute, durationHour, durationMinute, true);
        }
      }
    }

    /// <summary>
    /// Starts at today's midnight and adds the hour and minute, each with the duration added or
    /// subtracted. The result can cross midnight, and only the clock part is returned. Example,
    /// subtracting: 01:15 minus 2 h 30 gives AddHours(-1) and then AddMinutes(-15), so 22:45 of the
    /// previous day, returned as "22:45". If the hour or the minute is null, the result is empty.
    /// </summary>
    private string CalcLeaveTime(Trip.Hour leaveHour, Trip.Minute leaveMinute, int durationHour, int durationMinute, bool addDuration)
    {
      if (leaveHour != null && leaveMinute != null)
      {
        int plusMinus = addDuration ? 1 : -1;

        DateTime time = DateTime.Today;
        time = time.AddHours(leaveHour.Value + durationHour * plusMinus);
        time = time.AddMinutes(leaveMinute.Value + durationMinute * plusMinus);

        // Pads both parts to two digits, so 7:05 becomes "07:05".
        string hour = time.Hour < 10 ? "0" + time.Hour : time.Hour.ToString();
        string minute = time.Minute < 10 ? "0" + time.Minute : time.Minute.ToString();

        return hour + ":" + minute;
      }
      return "";
    }

    /// <summary>
    /// Offers 1 to 9 seats.
    /// </summary>
    private void FillSeatsComboBox(ComboBox box)
    {
      box.Items.Clear();

      for (int i = 1; i < 10; i++)
      {
        box.Items.Add(i);
      }
    }

    /// <summary>
    /// Refills the box without one location. The previous selection is kept when it is still
    /// listed; otherwise the first entry is selected, and nothing is selected when the list is
    /// empty.
    /// </summary>
    private void FillLocationComboBox(ComboBox box, string exclude)
    {
      object selectedItem = box.SelectedItem;

      FillLocationComboBox(box);

      box.Items.Remove(exclude);

      if (selectedItem != null && box.Items.Contains(selectedItem))
      {
        box.SelectedItem = selectedItem;
      }
      else
      {
        if (box.Items.Count > 0)
        {
          box.SelectedIndex = 0;
        }
      }
    }

    /// <summary>
    /// Replaces the box's items with a copy of the shared locations list.
    /// </summary>
    private void FillLocationComboBox(ComboBox box)
    {
      box.Items.Clear();
      box.Items.AddRange(locations.ToArray());
    }
    #endregion
    
    /// <summary>
    /// Renders foundTrips in order, so row index equals list index. The sub-items follow the header
    /// order: name, departure, arrival, free, from, to. For a homebound drive of a trip with no
    /// outbound leg, To is written in the From column and From in the To column.
    /// </summary>
    private void FillFindTrips()
    {
      ListViewItem[] newItems = new ListViewItem[foundTrips.Count];
      int i = 0;
      foreach (TripDrive tripDrive in foundTrips)
      {
        int j = 0;
        ListViewItem item = new ListViewItem(tripDrive.Trip.Driver.DisplayName);
        ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[6];
        subItems[j++] = new ListViewItem.ListViewSubItem(item, FormatDate(tripDrive.LeavingDate) + " " + tripDrive.LeavingHour + ":" + tripDrive.LeavingMinute);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, FormatDate(tripDrive.ArrivalDate) + " " + tripDrive.ArrivalHour + ":" + tripDrive.ArrivalMinute);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, tripDrive.FreeSeats.ToString());

        if (tripDrive.DriveDirection == TripDrive.Direction.Homebound && tripDrive.Trip.ArrivalHour == null)
        {
          subItems[j++] = new ListViewItem.ListViewSubItem(item, tripDrive.To);
          subItems[j++] = new ListViewItem.ListViewSubItem(item, tripDrive.From);
        }
        else
        {
          subItems[j++] = new ListViewItem.ListViewSubItem(item, tripDrive.From);
          subItems[j++] = new ListViewItem.ListViewSubItem(item, tripDrive.To);
        }

        item.SubItems.AddRange(subItems);

        newItems[i++] = item;
      }
      findDriversListView.Items.Clear();
      findDriversListView.Items.AddRange(newItems);
    }

    /// <summary>
    /// Renders foundRequests in order: name, date, meeting start, meeting end, waiting, from, to. A
    /// return request puts its time under meeting end and an outbound one under meeting start. The
    /// waiting column shows the localized no for Id -1 and yes otherwise.
    /// </summary>
    private void FillFindRequests()
    {
      ListViewItem[] newItems = new ListViewItem[foundRequests.Count];
      int i = 0;
      foreach (TripRequest r in foundRequests)
      {
        int j = 0;
        ListViewItem item = new ListViewItem(r.User.DisplayName);
        ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[6];
        subItems[j++] = new ListViewItem.ListViewSubItem(item, FormatDate(r.Date));

        if (r.IsReturn)
        {
          subItems[j++] = new ListViewItem.ListViewSubItem(item, "");
          subItems[j++] = new ListViewItem.ListViewSubItem(item, r.Hour + ":" + r.Minute);
        }
        else
        {
          subItems[j++] = new ListViewItem.ListViewSubItem(item, r.Hour + ":" + r.Minute);
          subItems[j++] = new ListViewItem.ListViewSubItem(item, "");
        }

        subItems[j++] = new ListViewItem.ListViewSubItem(item, r.Id == -1 ? no : yes);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, r.From);
        subItems[j++] = new ListViewItem.ListViewSubItem(item, r.To);
        item.SubItems.AddRange(subItems);

        newItems[i++] = item;
      }
      findNeedTransportListView.Items.Clear();
      findNeedTransportListView.Items.AddRange(newItems);
    }


    #region Fill and format ComboBox
    /// <summary>
    /// Lists all hours, from hour zero's value upwards.
    /// </summary>
    private void FillHourComboBox(ComboBox box)
    {
      FillHourComboBox(box, Trip.Hour.h00.Value);
    }

    /// <summary>
    /// Formats as zero-padded day/month without a year. Example: day 5 of month 3 gives "05/03".
    /// </summary>
    internal static string FormatDate(System.DateTime date)
    {
      return (date.Day < 10 ? "0" + date.Day : date.Day.ToString()) + "/"
        + (date.Month < 10 ? "0" + date.Month : date.Month.ToString());
    }

    /// <summary>
    /// Appends "-" and the year to FormatDate; used in the schedule lines of the change mails.
    /// </summary>
    internal static string FormatDateYear(System.DateTime date)
    {
      return TripPlanningControl.FormatDate(date) + "-" + date.Year;
    }

    /// <summary>
    /// Callers pass an hour's Value, which is used here as an index into the 24-entry array.
    /// Example: from 10 lists 10 to 23, which is 14 items. The box is cleared before the range
    /// check, so a negative from leaves it empty, and so does a from of 24 or more.
    /// </summary>
    private void FillHourComboBox(ComboBox box, int from)
    {
      box.Items.Clear();

      Trip.Hour[] hours = new Trip.Hour[] {
        Trip.Hour.h00, Trip.Hour.h01, Trip.Hour.h02, Trip.Hour.h03, Trip.Hour.h04, Trip.Hour.h05,
        Trip.Hour.h06, Trip.Hour.h07, Trip.Hour.h08, Trip.Hour.h09, Trip.Hour.h10, Trip.Hour.h11,
        Trip.Hour.h12, Trip.Hour.h13, Trip.Hour.h14, Trip.Hour.h15, Trip.Hour.h16, Trip.Hour.h17,
        Trip.Hour.h18, Trip.Hour.h19, Trip.Hour.h20, Trip.Hour.h21, Trip.Hour.h22, Trip.Hour.h23
      };

      if (from < 0)
        return;

      for (int i = from; i < hours.Length; i++)
      {
        box.Items.Add(hours[i]);
      }
    }

    /// <summary>
    /// Offers quarter hours and preselects :00, which raises the box's SelectedIndexChanged handler
    /// when one is wired.
    /// </summary>
    private void FillMinuteComboBox(ComboBox box)
    {
      box.Items.Clear();

      box.Items.Add(Trip.Minute.m00);
      box.Items.Add(Trip.Minute.m15);
      box.Items.Add(Trip.Minute.m30);
      box.Items.Add(Trip.Minute.m45);
      box.SelectedItem = Trip.Minute.m00;
    }
    #endregion

    #region Events
    /// <summary>
    /// Raised by the Close button; the host decides what closing means.
    /// </summary>
    public event EventHandler Close;
    #region Buttons
    private void closeButton_Click(object sender, EventArgs e)
    {
      OnClose();
    }

    /// <summary>
    /// Raising with no subscribers does nothing, because of the null check.
    /// </summary>
    private void OnClose()
    {
      if (Close != null)
      {
        Close(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Starts a new, unsaved trip with the own user as driver. A selected passenger request seeds
    /// it. A return request fills only the return leg. An outbound request fills the arrival and
    /// proposes a return one hour after the arrival hour, on the hour. Example: for a request dated
    /// at midnight with hour 17, the date gains 18 hours, giving a return at 18:00 that day. Hour
    /// 23 rolls to 00:00 the next day.
    /// </summary>
    private void findRegisterDriverButton_Click(object sender, EventArgs e)
    {
      Trip trip = new Trip(userBaseProvider.OwnUser);
      TripRequest request = null;

      if (findNeedTransportListView.SelectedItems.Count > 0)
      {
        request = foundRequests[findNeedTransportListView.SelectedIndices[0]];
        trip.From = request.From;
        trip.To = request.To;
        DateTime requestDate = request.Date;

        if (request.IsReturn)
        {
          trip.ArrivalDate = DateTime.MinValue;
          trip.ArrivalHour = null;
          trip.ArrivalMinute = null;
          
          trip.ReturnDate = requestDate.Date;
          trip.ReturnHour = request.Hour;
          trip.ReturnMinute = request.Minute;
        }
        else
        {
          trip.ArrivalDate = request.Date;
          trip.ArrivalHour = request.Hour;
          trip.ArrivalMinute = request.Minute;

          requestDate = requestDate.AddHours(request.Hour.Value + 1);
          trip.ReturnDate = requestDate.Date;
          trip.ReturnHour = Trip.Hour.FromInt(requestDate.Hour);
          trip.ReturnMinute = Trip.Minute.m00;
        }
      }

      // EditTripInformation clears selectedRequest, so the request is stored after it;
      // tripSaveButton_Click reads it to offer an invitation.
      EditTripInformation(trip);
      selectedRequest = request;
    }

    /// <summary>
    /// Asks for confirmation only when outbound companions are listed, then cancels the trip in the
    /// database and empties the panel. The local yes hides the yes string field.
    /// </summary>
    private void tripCancelButton_Click(object sender, EventArgs e)
    {
      bool yes = true;

      if (this.tripOutCompanionsListBox.Items.Count > 0)
      {
        yes = MdiMessageBox.Show(sureToCancel, warning, MessageBoxButtons.YesNo, this.messageForm) == DialogResult.Yes;
      }

      if (yes)
      {
        this.CancelTrip(this.showingTrip);
        DisableTripInformation();
      }
    }

    /// <summary>
    /// After the database cancel, reloads the own trips and re-runs the current search through
    /// PerformClick, so both tabs stop listing the trip.
    /// </summary>
    private void CancelTrip(Trip trip)
    {
      db.CancelTrip(trip);
      FillMyTrips();
      searchButton.PerformClick();
    }

    private void SaveTrip()
    {
      SaveTrip(showingTrip);
    }

    /// <summary>
    /// Copies every panel field onto the trip and stores it. The trip takes the id db.SaveTrip
    /// returns, so a new trip (Id -1) gets its database id. The duration ints are turned back into
    /// Hour and Minute objects, and the search is re-run to refresh the results.
    /// </summary>
    private void SaveTrip(Trip trip)
    {
      trip.From = tripFromComboBox.Text;
      trip.To = tripToComboBox.Text;
      trip.Seats = (int)tripSeatsComboBox.SelectedItem;
      trip.ArrivalDate = tripArrivalDateTextBox.SelectedDate;
      trip.ArrivalHour = (Trip.Hour)tripArrivalHourComboBox.SelectedItem;
      trip.ArrivalMinute = (Trip.Minute)tripArrivalMinuteComboBox.SelectedItem;
      trip.ReturnDate = tripReturnDateTextBox.SelectedDate;
      trip.ReturnHour = (Trip.Hour)tripReturnHourComboBox.SelectedItem;
      trip.ReturnMinute = (Trip.Minute)tripReturnMinuteComboBox.SelectedItem;
      trip.DurationHour = Trip.Hour.FromInt((int)tripDurationHourComboBox.SelectedItem);
      trip.DurationMinute = Trip.Minute.FromInt((int)tripDurationMinuteComboBox.SelectedItem);
      trip.Remarks = tripRemarksTextBox.Text;
      

      trip.Id = db.SaveTrip(trip);
      searchButton.PerformClick();
    }


    /// <summary>
    /// A new arrival hour changes which return hours are allowed and both computed times.
    /// </summary>
    private void tripArrivalHourComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateEndHour(tripArrivalHourComboBox, tripReturnHourComboBox, tripArrivalDateTextBox, tripReturnDateTextBox);
      UpdateHome();
      UpdateLeaving();
    }

    /// <summary>
    /// Rebuilds the end-hour list. On the same day only hours after the begin hour are offered;
    /// across days every hour is. The current end selection is kept if still offered; with no
    /// selection, 15 is tried; otherwise the first entry is taken. Example: begin 09 on the same
    /// day gives 10 to 23. Begin 23 on the same day wraps to 0, so all hours are listed and the end
    /// date moves to the next day.
    /// </summary>
    private void UpdateEndHour(ComboBox beginHour, ComboBox endHour, DateTextBox beginDate, DateTextBox endDate)
    {
      // A disabled end row, such as the return of an out-only trip, is left untouched.
      if (!endHour.Enabled)
        return;

      int hour = Trip.Hour.h00.Value;

      if (beginHour.SelectedItem != null)
      {
        if (beginDate.SelectedDate == endDate.SelectedDate)
        {
          hour = ((Trip.Hour)beginHour.SelectedItem).Value + 1;
        }

        // Wraps 23 + 1 to 0.
        hour = hour % 24;

        // Read before refilling, because FillHourComboBox clears both the items and the selection.
        Trip.Hour currentSelection = (Trip.Hour)endHour.SelectedItem;

        FillHourComboBox(endHour, hour);

        if (currentSelection == null)
        {
          currentSelection = Trip.Hour.h15;
        }

        if (endHour.Items.Contains(currentSelection))
        {
          endHour.SelectedItem = currentSelection;
        }
        else
        {
          endHour.SelectedIndex = 0;
        }

        // Wrapping past midnight on the same day means the end must fall on the next day.
        if (hour == 0 && beginDate.SelectedDate == endDate.SelectedDate)
        {
          endDate.SelectedDate = beginDate.SelectedDate.AddDays(1);
        }
      }
    }

    /// <summary>
    /// A minute change moves only the departure time; arrival hour changes go through UpdateEndHour
    /// as well.
    /// </summary>
    private void tripArrivalMinuteComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateLeaving();
    }

    private void tripReturnMinuteComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateHome();
    }

    /// <summary>
    /// A duration change affects both computed times.
    /// </summary>
    private void tripDurationMinuteComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateHome();
      UpdateLeaving();
    }

    private void tripDurationHourComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateHome();
      UpdateLeaving();
    }

    private void tripReturnHourComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateHome();
    }

    private void tripSeatsComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateFreeSeats();
    }

    /// <summary>
    /// Free seats equal the selected seat count minus the listed companions, per direction.
    /// Example: 4 seats with 1 outbound and 3 homebound companions shows 3 and 1.
    /// </summary>
    private void UpdateFreeSeats()
    {
      this.tripOutFreeSeatsLabel.Text = this.freeSeats + ((int)this.tripSeatsComboBox.SelectedItem - this.tripOutCompanionsListBox.Items.Count);
      this.tripHomeFreeSeatsLabel.Text = this.freeSeats + ((int)this.tripSeatsComboBox.SelectedItem - this.tripHomeCompanionsListBox.Items.Count);
    }

    /// <summary>
    /// Like findRegisterDriverButton_Click, but seeds from the own selected request and always
    /// fills it as an outbound leg. The return is proposed at the hour after the request's hour.
    /// </summary>
    private void myRegisterAsDriverButton_Click(object sender, EventArgs e)
    {
      Trip trip = new Trip(userBaseProvider.OwnUser);
      TripRequest request = null;

      if (myNeedListView.SelectedItems.Count > 0)
      {
        request = myRequests[myNeedListView.SelectedIndices[0]];
        trip.From = request.From;
        trip.To = request.To;
        trip.ArrivalDate = request.Date;
        trip.ArrivalHour = request.Hour;
        trip.ArrivalMinute = request.Minute;
        DateTime requestDate = request.Date;
        requestDate = requestDate.AddHours(request.Hour.Value + 1);
        trip.ReturnDate = requestDate.Date;
        trip.ReturnHour = Trip.Hour.FromInt(requestDate.Hour);
        trip.ReturnMinute = Trip.Minute.m00;
      }

      EditTripInformation(trip);
      selectedRequest = request;
    }

    /// <summary>
    /// Saves the shown trip and informs its guests. First an optional invite prompt, where Cancel
    /// aborts before anything changes. Then every current guest is recorded as not yet told. If the
    /// direction dropped a leg that has guests, the user confirms, those guests are removed from
    /// it, re-filed as requests and mailed a cancellation. Everyone else gets a change notice with
    /// the new schedule. Finally the trip is saved, an invitation is optionally sent, and the panel
    /// is refreshed.
    /// </summary>
    private void tripSaveButton_Click(object sender, EventArgs e)
    {
      bool invite = false;

      // An invitation is offered only when the trip was started from another user's request.
      if (selectedRequest != null && selectedRequest.User != userBaseProvider.OwnUser)
      {
        string user = selectedRequest.User.DisplayName;
        string lngInvite = langconf.EntryString(LanguageIdentifiers.trip_planning_create_trip_do_you_want_to_invite_user);
        // The localized prompt carries a [user] placeholder that receives the requester's display
        // name.
        lngInvite = lngInvite.Replace("[user]", user);

        DialogResult dialogResult = MdiMessageBox.Show(lngInvite, langconf.EntryString(LanguageIdentifiers.trip_planning_create_trip), MessageBoxButtons.YesNoCancel, messageForm);

        if (dialogResult == DialogResult.Cancel)
          return;

        if (dialogResult == DialogResult.Yes)
        {
          invite = true;
        }
      }

      // Maps each guest to whether they have already been mailed during this save; a guest on both
      // legs appears once. Guests still false receive the change notice further down.
      Dictionary<UserBase, bool> affectedInSaving = new Dictionary<UserBase, bool>();

      foreach (UserBase user in this.showingTrip.GuestsHome)
      {
        affectedInSaving[user] = false;
      }
      foreach (UserBase user in this.showingTrip.GuestsOut)
      {
        affectedInSaving[user] = false;
      }

      // Becomes true after the first NotifyUser that returns false. From then on no further mail
      // is attempted and no invitation is sent, so the warning box appears at most once per save.
      bool emailable = false;

      // Direction 0 (out only) with home guests means the return leg is being dropped.
      if (this.showingTrip.GuestsHome.Count > 0 && this.tripDirectionComboBox.SelectedIndex == 0)
      {
        if (MdiMessageBox.Show(sureToCancelReturn, warning, MessageBoxButtons.YesNo, messageForm) == DialogResult.Yes)
        {
          foreach (UserBase user in this.showingTrip.GuestsHome)
          {
            TripDrive tripDrive = new TripDrive(this.showingTrip, TripDrive.Direction.Homebound);
            this.db.LeaveTrip(user, tripDrive);

            // Re-files each removed guest's need from the trip's To back to its From at the old
            // return date and time. It uses the same argument form as mySignUpButton_Click does
            // for a home request.
            db.RequestTrip(new TripRequest(-1, user, this.showingTrip.To, this.showingTrip.From, this.showingTrip.ReturnDate, this.showingTrip.ReturnHour, this.showingTrip.ReturnMinute, true, true));

            string subject = TripPlanning.FillValues(langconf.EntryString(LanguageIdentifiers.trip_planning_notify_guest_trip_cancelled_subject), tripDrive, user.Smtp, userBaseProvider.OwnUser.DisplayName);
            string message = TripPlanning.FillValues(langconf.EntryString(LanguageIdentifiers.trip_planning_notify_guest_trip_cancelled_text), tripDrive, user.Smtp, userBaseProvider.OwnUser.DisplayName);

            affectedInSaving[user] = true;

            if (!emailable)
            {
              if (!NotifyUser(user, subject, message))
              {
                emailable = true;
              }
            }
          }
        }
      }
      else if (this.showingTrip.GuestsOut.Count > 0 && this.tripDirectionComboBox.SelectedIndex == 2)
      {
        if (MdiMessageBox.Show(sureToCancelOut, warning, MessageBoxButtons.YesNo, messageForm) == DialogResult.Yes)
        {
          foreach (UserBase user in this.showingTrip.GuestsOut)
          {
            TripDrive tripDrive = new TripDrive(this.showingTrip, TripDrive.Direction.Outbound);
            this.db.LeaveTrip(user, tripDrive);


            db.RequestTrip(new TripRequest(-1, user, this.showingTrip.From, this.showingTrip.To, this.showingTrip.ArrivalDate, this.showingTrip.ArrivalHour, this.showingTrip.ArrivalMinute, true, false));

            string subject = TripPlanning.FillValues(langconf.EntryString(LanguageIdentifiers.trip_planning_notify_guest_trip_cancelled_subject), tripDrive, user.Smtp, userBaseProvider.OwnUser.DisplayName);
            string message = TripPlanning.FillValues(langconf.EntryString(LanguageIdentifiers.trip_planning_notify_guest_trip_cancelled_text), tripDrive, user.Smtp, userBaseProvider.OwnUser.DisplayName);

            if (!emailable)
            {
              affectedInSaving[user] = true;

              if (!NotifyUser(user, subject, message))
              {
                emailable = true;
              }
            }
          }
        }
      }

      // Drive used to fill the change notice placeholders: homebound when the trip has a return
      // leg, otherwise outbound.
      TripDrive owntrip = new TripDrive(this.showingTrip, (this.showingTrip.ReturnHour == null) ? TripDrive.Direction.Outbound : TripDrive.Direction.Homebound);

      string tripout = "";
      string homeout = "";
      string nl = Environment.NewLine;

      // Directions 0 and 1 add an outbound block headed by the combo's item 0 text and built from
      // the panel's current values. The departure line reuses tripLeavingAtLabel.Text, which
      // already begins with the leavingAt prefix.
      if (this.tripDirectionComboBox.SelectedIndex == 0 || this.tripDirectionComboBox.SelectedIndex == 1)
      {
        tripout += nl + nl + this.tripDirectionComboBox.Items[0];
        tripout += nl + langconf.EntryString(LanguageIdentifiers.trip_planning_date) + ": " + FormatDateYear(this.tripArrivalDateTextBox.SelectedDate);
        tripout += nl + this.tripFromLabel.Text + ": " + this.tripFromComboBox.Text;
        tripout += nl + this.tripToLabel.Text + ": " + this.tripToComboBox.Text;
        tripout += nl + langconf.EntryString(LanguageIdentifiers.trip_planning_departure) + ": " + this.tripLeavingAtLabel.Text;
        tripout += nl + langconf.EntryString(LanguageIdentifiers.trip_planning_arrival) + ": " + this.tripArrivalHourComboBox.SelectedItem + ":" + this.tripArrivalMinuteComboBox.SelectedItem;
      }
      // Directions 1 and 2 add a home block. For a round trip, From and To are swapped because the
      // return runs from the destination back. For a home-only trip, the panel's From and To are
      // used as entered.
      if (this.tripDirectionComboBox.SelectedIndex == 1 || this.tripDirectionComboBox.SelectedIndex == 2)
      {
        homeout += nl + nl + this.tripDirectionComboBox.Items[2];
        homeout += nl + langconf.EntryString(LanguageIdentifiers.trip_planning_date) + ": " + FormatDateYear(this.tripReturnDateTextBox.SelectedDate);

        if (this.tripDirectionComboBox.SelectedIndex == 2)
        {
          homeout += nl + this.tripFromLabel.Text + ": " + this.tripFromComboBox.Text;
          homeout += nl + this.tripToLabel.Text + ": " + this.tripToComboBox.Text;
        }
        else
        {
          homeout += nl + this.tripFromLabel.Text + ": " + this.tripToComboBox.Text;
          homeout += nl + this.tripToLabel.Text + ": " + this.tripFromComboBox.Text;
        }

        homeout += nl + langconf.EntryString(LanguageIdentifiers.trip_planning_departure) + ": " + this.tripReturnHourComboBox.SelectedItem + ":" + this.tripReturnMinuteComboBox.SelectedItem;
        homeout += nl + langconf.EntryString(LanguageIdentifiers.trip_planning_arrival) + ": " + this.tripHomeAtLabel.Text;
      }

      // Each guest not already mailed about a dropped leg gets the change notice, followed by the
      // schedule blocks and the remarks.
      foreach (UserBase user in affectedInSaving.Keys)
      {
        if (!affectedInSaving[user])
        {
          string subject = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_guest_trip_changed_subject);
          string message = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_guest_trip_changed_text);

          subject = TripPlanning.FillValues(subject, owntrip, user.DisplayName, userBaseProvider.OwnUser.DisplayName);
          message = TripPlanning.FillValues(message, owntrip, user.DisplayName, userBaseProvider.OwnUser.DisplayName);

          bool out_heading = false;
          bool home_heading = false;

          out_heading = this.tripOutCompanionsListBox.Items.Contains(user);
          home_heading = this.tripHomeCompanionsListBox.Items.Contains(user);

          string guestat = "";
          string guest_prefix = langconf.EntryString(LanguageIdentifiers.trip_planning_you_are_registered_for_going);
          if (out_heading)
          {
            guestat = guest_prefix + " " + langconf.EntryString(LanguageIdentifiers.trip_planning_direction_out);

            guest_prefix = langconf.EntryString(LanguageIdentifiers.and);
          }

          if (home_heading)
          {
            guestat = guestat + " " + guest_prefix + " " + langconf.EntryString(LanguageIdentifiers.trip_planning_direction_home);
          }

          message = message + tripout + homeout;
          message = message + nl + this.tripRemarksLabel.Text + ":" + nl + this.tripRemarksTextBox.Text;

          if (!emailable)
          {

            if (!NotifyUser(user, subject, message))
            {
              emailable = true;
            }
          }
        }
      }

      // The trip is saved only after the mails are composed from the panel, so they describe the
      // new values; SaveTrip also re-runs the search.
      SaveTrip(showingTrip);

      if (invite && !emailable)
      {
        TripDrive newtrip = new TripDrive(this.showingTrip, TripDrive.Direction.Outbound);
        // The requester's full User is resolved from their Dn for the invitation.
        TripInviteForm.SendInvitation(newtrip, messageForm, langconf, userProvider.GetUserFromDn(this.selectedRequest.User.Dn), userBaseProvider.OwnUser);
      }

      FillMyTrips();
      DisableTripInformation();
    }

    /// <summary>
    /// Files requests by direction index. 0 files an outbound request at meeting start from From to
    /// To. 1 files that plus a return from To back to From at meeting over. 2 files only a return
    /// at meeting over, using From and To as entered. The hour and minute boxes in use must have
    /// selections, since they are cast directly.
    /// </summary>
    private void mySignUpButton_Click(object sender, EventArgs e)
    {
      int direction = myDirectionComboBox.SelectedIndex;


      if (direction == 0)
      {
        TripRequest outward = new TripRequest(-1, userBaseProvider.OwnUser, myFromComboBox.Text, myToComboBox.Text, myMeetingStartDateTextBox.SelectedDate,
          (Trip.Hour)myMeetingStartHourComboBox.SelectedItem, (Trip.Minute)myMeetingStartMinuteComboBox.SelectedItem, true, false);
        db.RequestTrip(outward);
      }

      if (direction == 1)
      {
        TripRequest outward = new TripRequest(-1, userBaseProvider.OwnUser, myFromComboBox.Text, myToComboBox.Text, myMeetingStartDateTextBox.SelectedDate,
          (Trip.Hour)myMeetingStartHourComboBox.SelectedItem, (Trip.Minute)myMeetingStartMinuteComboBox.SelectedItem, true, false);
        db.RequestTrip(outward);

        TripRequest home = new TripRequest(-1, userBaseProvider.OwnUser, myToComboBox.Text, myFromComboBox.Text, myMeetingOverDateTextBox.SelectedDate,
          (Trip.Hour)myMeetingOverHourComboBox.SelectedItem, (Trip.Minute)myMeetingOverMinuteComboBox.SelectedItem, true, true);
        db.RequestTrip(home);
      }
      else if (direction == 2)
      {
        TripRequest home = new TripRequest(-1, userBaseProvider.OwnUser, myFromComboBox.Text, myToComboBox.Text, myMeetingOverDateTextBox.SelectedDate,
          (Trip.Hour)myMeetingOverHourComboBox.SelectedItem, (Trip.Minute)myMeetingOverMinuteComboBox.SelectedItem, true, true);
        db.RequestTrip(home);
      }

      FillMyRequests();
    }

    /// <summary>
    /// Cancels the selected own request and reloads the list. The button is disabled afterwards
    /// because the reload leaves no row selected.
    /// </summary>
    private void myCancelRequestButton_Click(object sender, EventArgs e)
    {
      if (myNeedListView.SelectedItems.Count > 0)
      {
        db.CancelTripRequest(myRequests[myNeedListView.SelectedIndices[0]]);
        FillMyRequests();
      }
      myCancelRequestButton.Enabled = false;
    }

    /// <summary>
    /// The cancel button follows whether a request row is selected.
    /// </summary>
    private void myNeedListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      myCancelRequestButton.Enabled = myNeedListView.SelectedItems.Count > 0;
    }

    private void myNeedListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      myCancelRequestButton.Enabled = myNeedListView.SelectedItems.Count > 0;
    }

    /// <summary>
    /// Runs the combined search over the picked dates, querying the database once per run of
    /// consecutive days. A trip is kept when its From and To contain the search texts, ignoring
    /// case; an empty text matches everything. It becomes an outbound drive if it has an arrival
    /// leg, otherwise a homebound one. Requests are then gathered, filtered, rewritten and pruned
    /// against the found drives before both lists are redrawn.
    /// </summary>
    private void searchButton_Click(object sender, EventArgs e)
    {
      string start = findFromComboBox.Text;
      string end = findToComboBox.Text;
      
      // FIND DRIVERS
      foundTrips = new List<TripDrive>();

      List<Trip> trips = new List<Trip>();

      // Merges the picked days into ranges. Example: days 3, 4, 5 and 9 give two queries instead
      // of four.
      IEnumerable<DateRange> dates = GetRanges(datePicker.SelectedDates);

      // Maps a user id, for the driver and for every guest, to the drives found for that user. It
      // is used to hide requests that a found ride already covers.
      Dictionary<int, List<TripDrive>> userToTrip = new Dictionary<int,List<TripDrive>>();

      foreach (DateRange range in dates)
      {
        trips.AddRange(db.FindTrips(start, end, range.start, range.end));
      }

      foreach (Trip t in trips)
      {
        // Stops a trip matched as a homebound-only drive from being added a second time by the
        // reverse test below, which can also pass when the two search texts overlap.
        bool isHomebound = false;
        if (t.To.ToLower().Contains(end.ToLower()) && t.From.ToLower().Contains(start.ToLower()))
        {
          if (t.ArrivalHour != null)
          {
            TripDrive trip = new TripDrive(t, TripDrive.Direction.Outbound);
            foundTrips.Add(trip);
            PopulateUserToTripDictionary(t, trip, ref userToTrip);            
          }
          else if (t.ReturnHour != null)
          {
            TripDrive trip = new TripDrive(t, TripDrive.Direction.Homebound);
            foundTrips.Add(trip);
            PopulateUserToTripDictionary(t, trip, ref userToTrip);
            isHomebound = true;
          }
        }

        // A trip running from the searched destination to the searched origin serves the search on
        // its return leg, which runs the other way. So it is kept as a homebound drive when it has
        // one.
        if (!isHomebound && t.From.ToLower().Contains(end.ToLower()) && t.To.ToLower().Contains(start.ToLower()))
        {
          if (t.ReturnHour != null)
          {
            TripDrive trip = new TripDrive(t, TripDrive.Direction.Homebound);
            foundTrips.Add(trip);
            PopulateUserToTripDictionary(t, trip, ref userToTrip);
          }
        }
      }

      foundTrips.Sort();

      // FIND COMPANIONS
      foundRequests = new List<TripRequest>();
      List<TripRequest> tripWaitingRequests = new List<TripRequest>();

      foreach (DateRange range in dates)
      {
        // Per range, potential requests are filtered on the original location text and then
        // regex-rewritten by FormatLocation. Both are lazy and run while AddRange enumerates.
        foundRequests.AddRange(FormatLocation(FilterRequests(db.FindPotentialTripRequests(range.start, range.end, start, end), start, end), start, end));
        // Waiting requests for any user (null) at these locations are collected separately and
        // merged in during pruning.
        tripWaitingRequests.AddRange(db.GetTripRequests(null, range.start, range.end, start, end));
      }

      RemovePotentialTripRequestsMatchingTrips(ref foundRequests, userToTrip, tripWaitingRequests);
      foundRequests.Sort();

      FillFindTrips();
      FillFindRequests();
    }

    /// <summary>
    /// Files the drive under the driver's id and under every guest's id in both directions; a user
    /// on several drives collects all of them.
    /// </summary>
    private void PopulateUserToTripDictionary(Trip t, TripDrive tripDrive, ref Dictionary<int, List<TripDrive>> userToTrip)
    {
      if (!userToTrip.ContainsKey(t.Driver.Id))
      {
        userToTrip.Add(t.Driver.Id, new List<TripDrive>() {tripDrive});
      }
      else
      {
        userToTrip[t.Driver.Id].Add(tripDrive);
      }

      foreach (UserBase user in t.GuestsHome)
      {
        if (!userToTrip.ContainsKey(user.Id))
        {
          userToTrip.Add(user.Id, new List<TripDrive>() { tripDrive });
        }
        else
        {
          userToTrip[user.Id].Add(tripDrive);
        }
      }

      foreach (UserBase user in t.GuestsOut)
      {
        if (!userToTrip.ContainsKey(user.Id))
        {
          userToTrip.Add(user.Id, new List<TripDrive>() { tripDrive });
        }
        else
        {
          userToTrip[user.Id].Add(tripDrive);
        }
      }
    }

    /// <summary>
    /// Merges the waiting requests into the found list, then walks it from the last entry down. A
    /// request is removed if its user is on a found drive with the same date (leaving or arrival)
    /// and the same From and To. A request that is not waiting is also removed if the same user has
    /// a waiting request with the same date and endpoints. So a potential request never shows next
    /// to that user's waiting one.
    /// </summary>
    private void RemovePotentialTripRequestsMatchingTrips(ref List<TripRequest> foundRequests, Dictionary<int, List<TripDrive>> userTripMap, List<TripRequest> tripWaitingRequests)
    {
      Dictionary<int, List<TripRequest>> userRequestMap = new Dictionary<int,List<TripRequest>>();
      List<TripRequest> requests;
      List<TripDrive> trips;
      bool hadCompanionThere;

      foreach (TripRequest request in tripWaitingRequests)
      {
        if (userRequestMap.TryGetValue(request.User.Id, out requests))
        {
          requests.Add(request);
        }
        else
        {
          userRequestMap.Add(request.User.Id, new List<TripRequest>() { request });
        }
      }

      foundRequests.AddRange(tripWaitingRequests);

      hadCompanionThere = false;
      for (int i = foundRequests.Count - 1; i >= 0; i--)
      {
        TripRequest request = foundRequests[i];
        hadCompanionThere = false;

        if (userTripMap.TryGetValue(request.User.Id, out trips))
        {
          foreach (TripDrive trip in trips)
          {
            if ((request.Date == trip.LeavingDate || request.Date == trip.ArrivalDate) && request.From == trip.From && request.To == trip.To)
            {
              foundRequests.Remove(request);
              hadCompanionThere = true;
              break;
            }
          }
        }

        if (!hadCompanionThere && !request.IsWaiting)
        {          
          if (userRequestMap.TryGetValue(request.User.Id, out requests))
          {
            foreach (TripRequest match in requests)
            {
              if (request.Date == match.Date && request.From == match.From && request.To == match.To)
              {
                foundRequests.Remove(request);
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Lazily yields the requests, rewriting From and To in place with the regex whenever either
    /// matches. With onlyMatches set, a request matching on neither end is skipped. With both regex
    /// strings empty, every request passes unchanged.
    /// </summary>
    private IEnumerable<TripRequest> FormatLocation(IEnumerable<TripRequest> requests, string from, string to)
    {
      foreach (TripRequest request in requests)
      {
        if (!String.IsNullOrEmpty(regex_match) || !String.IsNullOrEmpty(regex_replace))
        {
          bool found = false;
          Regex regex = new Regex(regex_match, RegexOptions.IgnoreCase);
          if (regex.IsMatch(request.From))
          {
            found = true;
            request.From = regex.Replace(request.From, regex_replace);
          }
          if (regex.IsMatch(request.To))
          {
            found = true;
            request.To = regex.Replace(request.To, regex_replace);
          }
          if (this.onlyMatches && !found)
          {
            continue;
          }
          regex = null;
        }

        yield return request;
      }
    }

    /// <summary>
    /// Lazily keeps requests whose From and To are both non-empty and contain the search texts,
    /// ignoring case.
    /// </summary>
    private IEnumerable<TripRequest> FilterRequests(IEnumerable<TripRequest> requests, string from, string to)
    {
      foreach (TripRequest request in requests)
      {
        if (!String.IsNullOrEmpty(request.From) && !String.IsNullOrEmpty(request.To) && request.From.ToLower().Contains(from.ToLower()) && request.To.ToLower().Contains(to.ToLower()))
        {
          yield return request;
        }
      }
    }

    /// <summary>
    /// One query window, from start to the last minute of the end day.
    /// </summary>
    private struct DateRange
    {
      public DateTime start;
      public DateTime end;
    }

    /// <summary>
    /// Groups the incoming dates into runs of consecutive days; each break in the sequence starts a
    /// new range. Example: days 3, 4, 5 and 9 give day 3 to 23:59 of day 5, and day 9 to 23:59 of
    /// day 9. With no dates, no ranges are produced and the search queries nothing.
    /// </summary>
    private IEnumerable<DateRange> GetRanges(IEnumerable<DateTime> dts) {
      List<DateRange> ranges = new List<DateRange>();
      DateTime start = DateTime.MinValue;
      DateTime end = DateTime.MinValue;

      foreach (DateTime dt in dts)
      {
        if (end != DateTime.MinValue)
        {
          if (dt.Date != end.Date.AddDays(1))
          {
            DateRange range = new DateRange();
            range.start = start;
            // One day minus one minute turns an end at midnight into 23:59 of that day.
            range.end = end.AddDays(1).AddMinutes(-1);
            ranges.Add(range);

            start = dt;
          }
        }
        else
        {
          start = dt;
        }

        end = dt;
      }

      if (end != DateTime.MinValue)
      {
        DateRange range = new DateRange();
        range.start = start;
        range.end = end.AddDays(1).AddMinutes(-1);
        ranges.Add(range);
      }

      return ranges;
    }
    
    /// <summary>
    /// Clicking the today display selects today in the date picker.
    /// </summary>
    private void dateDisplay_Click(object sender, EventArgs e)
    {
      datePicker.SelectDate(DateTime.Today);
    }

    /// <summary>
    /// Opens the picked own trip, editable when the user drives it and read-only otherwise. Leave
    /// is offered only for trips driven by someone else.
    /// </summary>
    private void myRegisteredTripsListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (myRegisteredTripsListView.SelectedItems.Count > 0)
      {
        int index = myRegisteredTripsListView.SelectedIndices[0];
        Trip trip = myTrips[index].Trip;

        if (trip.Driver == userBaseProvider.OwnUser)
        {
          EditTripInformation(trip);
        }
        else
        {
          ShowTripInformation(trip);
        }

        if (trip.Driver == userBaseProvider.OwnUser)
        {
          myLeaveButton.Enabled = false;
        }
        else
        {
          myLeaveButton.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Sets the reserve buttons for the picked drive. For an own trip the panel opens for editing
    /// and no reserving is offered. Otherwise one-way needs free seats on this drive, and round
    /// trip starts enabled. One-way is then disabled if the user is already on this leg. Round trip
    /// is disabled if the user is already out and home, or out on a trip with only a return leg, or
    /// if either leg is full and the user is not on it.
    /// </summary>
    private void findDriversListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (findDriversListView.SelectedItems.Count > 0)
      {
        int index = findDriversListView.SelectedIndices[0];
        TripDrive trip = foundTrips[index];
        UserBase me = userBaseProvider.OwnUser;

        if (trip.Trip.Driver == me)
        {
          EditTripInformation(trip.Trip);
          findReserveOnewayButton.Enabled = false;
          findReserveRoundtripButton.Enabled = false;
        }
        else
        {
          ShowTripInformation(trip.Trip);
          findReserveOnewayButton.Enabled = trip.FreeSeats > 0;
          findReserveRoundtripButton.Enabled = true;
        }

        bool iamOn_out = trip.Trip.GuestsOut.Contains(me);
        bool iamOn_home = trip.Trip.GuestsHome.Contains(me);

        // & binds tighter than ||, so this reads (outbound and on it) or (homebound and on it).
        if (trip.DriveDirection == TripDrive.Direction.Outbound & iamOn_out || trip.DriveDirection == TripDrive.Direction.Homebound & iamOn_home)
        {
          findReserveOnewayButton.Enabled = false;
        }
        if (
          ( iamOn_out && (iamOn_home || (trip.Trip.ArrivalHour == null && trip.Trip.ReturnHour != null)))
          || (trip.Trip.FreeSeatsHome == 0 && !iamOn_home)
          || (trip.Trip.FreeSeatsOut == 0 && !iamOn_out)
          )
        {
          findReserveRoundtripButton.Enabled = false;
        }

      }
    }

    /// <summary>
    /// Reserves the picked drive's leg, adds the user to the in-memory guests and mails the driver.
    /// It then shows the trip and refreshes both tabs.
    /// </summary>
    private void findReserveOnewayButton_Click(object sender, EventArgs e)
    {
      if (findDriversListView.SelectedIndices.Count > 0)
      {
        TripDrive trip = foundTrips[findDriversListView.SelectedIndices[0]];
        UserBase me = userBaseProvider.OwnUser;
        db.ReserveTrip(me, trip);
        trip.AddGuest(me);

        string subject = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_driver_guest_joined_subject);
        string message = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_driver_guest_joined_text);

        subject = TripPlanning.FillValues(subject, trip, trip.Trip.Driver.DisplayName, me.DisplayName);
        message = TripPlanning.FillValues(message, trip, trip.Trip.Driver.DisplayName, me.DisplayName);

        NotifyUser(trip.Trip.Driver, subject,message);

        ShowTripInformation(trip.Trip);
        FillMyTrips();
        searchButton.PerformClick();
      }
    }

    /// <summary>
    /// Books each leg the user is not yet on and that has free seats, so a half-booked round trip
    /// gets completed. One mail to the driver covers both legs.
    /// </summary>
    private void findReserveRoundtripButton_Click(object sender, EventArgs e)
    {
      if (findDriversListView.SelectedIndices.Count > 0)
      {
        TripDrive trip = foundTrips[findDriversListView.SelectedIndices[0]];
        UserBase me = userBaseProvider.OwnUser;

        if (!trip.Trip.GuestsOut.Contains(me) && trip.Trip.FreeSeatsOut > 0)
        {
          db.ReserveTrip(userBaseProvider.OwnUser, new TripDrive(trip.Trip, TripDrive.Direction.Outbound));
          trip.Trip.GuestsOut.Add(me);
        }
        if (!trip.Trip.GuestsHome.Contains(me) && trip.Trip.FreeSeatsHome > 0)
        {
          db.ReserveTrip(userBaseProvider.OwnUser, new TripDrive(trip.Trip, TripDrive.Direction.Homebound));
          trip.Trip.GuestsHome.Add(me);
        }

        string subject = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_driver_guest_joined_subject);
        string message = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_driver_guest_joined_text);

        subject = TripPlanning.FillValues(subject, trip, trip.Trip.Driver.DisplayName, me.DisplayName);
        message = TripPlanning.FillValues(message, trip, trip.Trip.Driver.DisplayName, me.DisplayName);

        NotifyUser(trip.Trip.Driver, subject, message);

        ShowTripInformation(trip.Trip);
        FillMyTrips();
        searchButton.PerformClick();
      }
    }

    /// <summary>
    /// Leaves the selected drive's leg, whose direction comes from myTrips, removes the user from
    /// its in-memory guests and mails the driver.
    /// </summary>
    private void myLeaveButton_Click(object sender, EventArgs e)
    {
      if (myRegisteredTripsListView.SelectedIndices.Count > 0)
      {
        TripDrive trip = myTrips[myRegisteredTripsListView.SelectedIndices[0]];
        UserBase me = userBaseProvider.OwnUser;
        db.LeaveTrip(me, trip);
        trip.RemoveGuest(me);

        string subject = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_driver_guest_left_subject);
        string message = langconf.EntryString(LanguageIdentifiers.trip_planning_notify_driver_guest_left_text);

        subject = TripPlanning.FillValues(subject, trip, trip.Trip.Driver.DisplayName, me.DisplayName);
        message = TripPlanning.FillValues(message, trip, trip.Trip.Driver.DisplayName, me.DisplayName);

        NotifyUser(trip.Trip.Driver, subject, message);

        FillMyTrips();
        ShowTripInformation(trip.Trip);
      }
    }

    /// <summary>
    /// A new start hour changes which meeting-over hours are allowed.
    /// </summary>
    private void myMeetingStartHourComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateEndHour(myMeetingStartHourComboBox, myMeetingOverHourComboBox, myMeetingStartDateTextBox, myMeetingOverDateTextBox);
    }

    /// <summary>
    /// Offers every trip in myTrips that the own user drives to invite the selected requester; the
    /// requester's full User is looked up by Dn. On OK the message form is brought to the front.
    /// </summary>
    private void findInviteButton_Click(object sender, EventArgs e)
    {
      if (findNeedTransportListView.SelectedIndices.Count > 0)
      {
        TripRequest request = foundRequests[findNeedTransportListView.SelectedIndices[0]];
        User selectedUser = userProvider.GetUserFromDn(request.User.Dn);
        
        List<TripDrive> trips = new List<TripDrive>();

        UserBase myself = userBaseProvider.OwnUser;

        foreach (TripDrive trip in this.myTrips)
        {
          if (trip.Trip.Driver == myself)
          {
            trips.Add(trip);
          }
        }

        TripInviteForm invite = new TripInviteForm(langconf, messageForm, trips, selectedUser, myself);

        if (invite.ShowDialog(this) == DialogResult.OK)
        {
          messageForm.BringToFront();
        }
      }
    }

    /// <summary>
    /// Invite becomes available once a request row is selected.
    /// </summary>
    private void findNeedTransportListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      if(findNeedTransportListView.SelectedIndices.Count>0){
        findInviteButton.Enabled = true;
      }
    }

    private void myFromComboBox_TextUpdate(object sender, EventArgs e)
    {
      UpdateMySignupButtonEnabled();
    }

    /// <summary>
    /// Sign-up needs both location texts, whether typed or picked.
    /// </summary>
    private void UpdateMySignupButtonEnabled()
    {
      mySignUpButton.Enabled = !String.IsNullOrEmpty(myFromComboBox.Text) && !String.IsNullOrEmpty(myToComboBox.Text);
    }

    private void myToComboBox_TextUpdate(object sender, EventArgs e)
    {
      UpdateMySignupButtonEnabled();
    }

    private void myFromComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateMySignupButtonEnabled();
    }

    private void myToComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateMySignupButtonEnabled();
    }

    /// <summary>
    /// When the mail client can create memos, hands a mail to the user's Smtp address to the
    /// background scheduler and returns true, which only means the task was handed over. Otherwise
    /// it shows a warning asking the sender to inform people directly, and returns false.
    /// </summary>
    private bool NotifyUser(UserBase user, string subject, string message)
    {
      if (this.mailClient.CanCreateMemo)
      {
        MailTask mailTask = new MailTask(mailClient, langconf, subject, langconf.EntryString(LanguageIdentifiers.trip_planning_notifying_driver), new string[] { user.DisplayName }, new string[] { user.Smtp }, new string[] { }, new string[] { }, subject, message, String.Empty);
        scheduler.RunTask(mailTask);
        return true;
      }
      else
      {
        string warning = this.warning;
        string info = langconf.EntryString(LanguageIdentifiers.trip_planning_warning_please_notify_the_affected_people_of_your_changes);
        MdiMessageBox.Show(info, warning);
        return false;
      }
    }

    /// <summary>
    /// Selection changes and typing in either trip location box re-check whether Save may be
    /// enabled.
    /// </summary>
    private void tripFromComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      TryEnableSaveTrip();
    }

    private void tripToComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      TryEnableSaveTrip();
    }

    private void tripFromComboBox_TextUpdate(object sender, EventArgs e)
    {
      TryEnableSaveTrip();
    }

    private void tripToComboBox_TextUpdate(object sender, EventArgs e)
    {
      TryEnableSaveTrip();
    }

    /// <summary>
    /// Disables and empties the return row and its computed home-at text when the trip goes out
    /// only.
    /// </summary>
    private void TripReturnDataDisable()
    {
      this.tripReturnDateTextBox.Enabled = false;
      this.tripReturnHourComboBox.Enabled = false;
      this.tripReturnMinuteComboBox.Enabled = false;
      this.tripReturnHourComboBox.Items.Clear();
      this.tripReturnMinuteComboBox.Items.Clear();
      this.tripHomeAtLabel.Text = "";
      this.tripReturnDateTextBox.Clear();
    }

    /// <summary>
    /// Acts only for a shown trip the own user drives. If no return hour is chosen yet, the return
    /// is seeded on the arrival date. With an arrival hour, the list starts at it and the next hour
    /// is selected; without one, all hours are listed and 15 is selected.
    /// </summary>
    private void TripReturnDataEnable()
    {
      if (this.showingTrip != null && this.showingTrip.Driver == userBaseProvider.OwnUser)
      {
        this.tripReturnDateTextBox.Enabled = true;
        this.tripReturnHourComboBox.Enabled = true;
        this.tripReturnMinuteComboBox.Enabled = true;

        if (this.tripReturnHourComboBox.SelectedItem == null)
        {
          this.tripReturnDateTextBox.SelectedDate = this.tripArrivalDateTextBox.SelectedDate;

          if (this.tripArrivalHourComboBox.SelectedItem != null)
          {
            FillHourComboBox(this.tripReturnHourComboBox, ((Trip.Hour)this.tripArrivalHourComboBox.SelectedItem).Value);
            tripReturnHourComboBox.SelectedItem = Trip.Hour.FromInt(((Trip.Hour)this.tripArrivalHourComboBox.SelectedItem).Value + 1);
          }
          else
          {
            FillHourComboBox(this.tripReturnHourComboBox, 0);
            this.tripReturnHourComboBox.SelectedItem = Trip.Hour.h15;
          }
          FillMinuteComboBox(this.tripReturnMinuteComboBox);
        }
      }
    }

    /// <summary>
    /// Disables and empties the arrival row and its computed leaving-at text when the trip goes
    /// home only.
    /// </summary>
    private void TripOutDataDisable()
    {
      this.tripArrivalDateTextBox.Enabled = false;
      this.tripArrivalHourComboBox.Enabled = false;
      this.tripArrivalMinuteComboBox.Enabled = false;
      this.tripArrivalHourComboBox.Items.Clear();
      this.tripArrivalMinuteComboBox.Items.Clear();
      this.tripLeavingAtLabel.Text = "";
      this.tripArrivalDateTextBox.Clear();
    }

    /// <summary>
    /// Acts only for a shown trip the own user drives. If no arrival hour is chosen yet, it seeds
    /// the arrival at 09 on the return date with all hours offered.
    /// </summary>
    private void TripOutDataEnable()
    {
      if (this.showingTrip != null && this.showingTrip.Driver == userBaseProvider.OwnUser)
      {
        this.tripArrivalDateTextBox.Enabled = true;
        this.tripArrivalHourComboBox.Enabled = true;
        this.tripArrivalMinuteComboBox.Enabled = true;

        if (this.tripArrivalHourComboBox.SelectedItem == null)
        {
          this.tripArrivalDateTextBox.SelectedDate = this.tripReturnDateTextBox.SelectedDate;
          FillHourComboBox(this.tripArrivalHourComboBox);
          this.tripArrivalHourComboBox.SelectedItem = Trip.Hour.h09;
          FillMinuteComboBox(this.tripArrivalMinuteComboBox);
        }
      }
    }

    /// <summary>
    /// Disables and empties the meeting-over row when signing up for the outbound leg only.
    /// </summary>
    private void MyReturnDataDisable()
    {
      this.myMeetingOverDateTextBox.Enabled = false;
      this.myMeetingOverHourComboBox.Enabled = false;
      this.myMeetingOverMinuteComboBox.Enabled = false;
      this.myMeetingOverHourComboBox.Items.Clear();
      this.myMeetingOverMinuteComboBox.Items.Clear();
      this.myMeetingOverDateTextBox.Clear();
    }

    /// <summary>
    /// If no over hour is chosen yet, seeds one. With a start hour: the start date, hours listed
    /// from the start hour, and the next hour selected. Without one: today with hour 15.
    /// </summary>
    private void MyReturnDataEnable()
    {
      this.myMeetingOverDateTextBox.Enabled = true;
      this.myMeetingOverHourComboBox.Enabled = true;
      this.myMeetingOverMinuteComboBox.Enabled = true;

      if (this.myMeetingOverHourComboBox.SelectedItem == null)
      {
        if (this.myMeetingStartHourComboBox.SelectedItem == null)
        {
          this.myMeetingOverDateTextBox.SelectedDate = DateTime.Today;
          FillHourComboBox(this.myMeetingOverHourComboBox, 0);
          this.myMeetingOverHourComboBox.SelectedItem = Trip.Hour.h15;
        }
        else
        {
          this.myMeetingOverDateTextBox.SelectedDate = this.myMeetingStartDateTextBox.SelectedDate;
          FillHourComboBox(this.myMeetingOverHourComboBox, ((Trip.Hour)this.myMeetingStartHourComboBox.SelectedItem).Value);
          this.myMeetingOverHourComboBox.SelectedItem = Trip.Hour.FromInt(((Trip.Hour)this.myMeetingStartHourComboBox.SelectedItem).Value + 1);
        }

        FillMinuteComboBox(this.myMeetingOverMinuteComboBox);
      }
    }

    /// <summary>
    /// Disables and empties the meeting-start row when signing up for the return only.
    /// </summary>
    private void MyOutDataDisable()
    {
      this.myMeetingStartDateTextBox.Enabled = false;
      this.myMeetingStartHourComboBox.Enabled = false;
      this.myMeetingStartMinuteComboBox.Enabled = false;
      this.myMeetingStartHourComboBox.Items.Clear();
      this.myMeetingStartMinuteComboBox.Items.Clear();
      this.myMeetingStartDateTextBox.Clear();
    }

    /// <summary>
    /// If no start hour is chosen yet, seeds today with hour 15 and quarter-hour minutes.
    /// </summary>
    private void MyOutDataEnable()
    {
      this.myMeetingStartDateTextBox.Enabled = true;
      this.myMeetingStartHourComboBox.Enabled = true;
      this.myMeetingStartMinuteComboBox.Enabled = true;

      if (this.myMeetingStartHourComboBox.SelectedItem == null)
      {
        this.myMeetingStartDateTextBox.SelectedDate = DateTime.Today;
        FillHourComboBox(this.myMeetingStartHourComboBox, 0);
        this.myMeetingStartHourComboBox.SelectedItem = Trip.Hour.h15;
        FillMinuteComboBox(this.myMeetingStartMinuteComboBox);
      }
    }

    /// <summary>
    /// Index 0 keeps only the outbound row, 1 keeps both rows, and 2 keeps only the return row;
    /// other indices change nothing.
    /// </summary>
    private void directionComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (this.tripDirectionComboBox.SelectedIndex)
      {
        case 0:
          this.TripOutDataEnable();
          this.TripReturnDataDisable();
          break;

        case 1:
          this.TripOutDataEnable();
          this.TripReturnDataEnable();
          break;

        case 2:
          this.TripOutDataDisable();
          this.TripReturnDataEnable();
          break;
      }
    }
    #endregion

    /// <summary>
    /// The same index mapping as the trip panel, applied to the sign-up group's meeting rows.
    /// </summary>
    private void myDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (this.myDirectionComboBox.SelectedIndex)
      {
        case 0:
          this.MyOutDataEnable();
          this.MyReturnDataDisable();
          break;

        case 1:
          this.MyOutDataEnable();
          this.MyReturnDataEnable();
          break;

        case 2:
          this.MyOutDataDisable();
          this.MyReturnDataEnable();
          break;
      }
    }
    #endregion

    #region Designer
    /// <summary>
    /// Container for designer components; disposed together with the control.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the designer components only on explicit disposal, then lets the base class release
    /// the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates and positions every control, wires the event handlers above and
    /// sets default English texts that Localize later replaces. The date picker's initial selection
    /// is read from the control's resources.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TripPlanningControl));
      this.findInviteButton = new System.Windows.Forms.Button();
      this.findRegisterDriverButton = new System.Windows.Forms.Button();
      this.findReserveOnewayButton = new System.Windows.Forms.Button();
      this.findDriversLabel = new System.Windows.Forms.Label();
      this.findDriversListView = new System.Windows.Forms.ListView();
      this.findDriversName = new System.Windows.Forms.ColumnHeader();
      this.findDriversDeparture = new System.Windows.Forms.ColumnHeader();
      this.findDriversArrival = new System.Windows.Forms.ColumnHeader();
      this.findDriversFree = new System.Windows.Forms.ColumnHeader();
      this.findDriversFrom = new System.Windows.Forms.ColumnHeader();
      this.findDriversTo = new System.Windows.Forms.ColumnHeader();
      this.findNeedTransportLabel = new System.Windows.Forms.Label();
      this.findNeedTransportListView = new System.Windows.Forms.ListView();
      this.findNeedTransportationName = new System.Windows.Forms.ColumnHeader();
      this.findNeedTransportationDate = new System.Windows.Forms.ColumnHeader();
      this.findNeedTransportationMeetingStart = new System.Windows.Forms.ColumnHeader();
      this.findNeedTransportationMeetingEnd = new System.Windows.Forms.ColumnHeader();
      this.findNeedTransportationWaiting = new System.Windows.Forms.ColumnHeader();
      this.findNeedTransportationFrom = new System.Windows.Forms.ColumnHeader();
      this.findNeedTransportationTo = new System.Windows.Forms.ColumnHeader();
      this.searchButton = new System.Windows.Forms.Button();
      this.findToLabel = new System.Windows.Forms.Label();
      this.findToComboBox = new System.Windows.Forms.ComboBox();
      this.findFromLabel = new System.Windows.Forms.Label();
      this.findFromComboBox = new System.Windows.Forms.ComboBox();
      this.tripGroupBox = new System.Windows.Forms.GroupBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.tripDirectionComboBox = new System.Windows.Forms.ComboBox();
      this.directionLabel = new System.Windows.Forms.Label();
      this.tripHomeFreeSeatsLabel = new System.Windows.Forms.Label();
      this.tripCompanionsHomeLabel = new System.Windows.Forms.Label();
      this.tripHomeCompanionsListBox = new System.Windows.Forms.ListBox();
      this.tripReturnMinuteComboBox = new System.Windows.Forms.ComboBox();
      this.tripDurationMinuteComboBox = new System.Windows.Forms.ComboBox();
      this.tripArrivalMinuteComboBox = new System.Windows.Forms.ComboBox();
      this.tripSaveButton = new System.Windows.Forms.Button();
      this.tripHomeAtLabel = new System.Windows.Forms.Label();
      this.tripLeavingAtLabel = new System.Windows.Forms.Label();
      this.tripDurationLabel = new System.Windows.Forms.Label();
      this.tripDurationHourComboBox = new System.Windows.Forms.ComboBox();
      this.tripReturnHourComboBox = new System.Windows.Forms.ComboBox();
      this.tripReturnLabel = new System.Windows.Forms.Label();
      this.tripOutFreeSeatsLabel = new System.Windows.Forms.Label();
      this.tripCompanionsOutLabel = new System.Windows.Forms.Label();
      this.tripOutCompanionsListBox = new System.Windows.Forms.ListBox();
      this.tripDriverTextBox = new System.Windows.Forms.TextBox();
      this.tripCancelButton = new System.Windows.Forms.Button();
      this.tripRemarksTextBox = new System.Windows.Forms.TextBox();
      this.tripRemarksLabel = new System.Windows.Forms.Label();
      this.tripSeatsLabel = new System.Windows.Forms.Label();
      this.tripSeatsComboBox = new System.Windows.Forms.ComboBox();
      this.tripArrivalLabel = new System.Windows.Forms.Label();
      this.tripToLabel = new System.Windows.Forms.Label();
      this.tripArrivalHourComboBox = new System.Windows.Forms.ComboBox();
      this.tripToComboBox = new System.Windows.Forms.ComboBox();
      this.tripFromLabel = new System.Windows.Forms.Label();
      this.tripDriverLabel = new System.Windows.Forms.Label();
      this.tripFromComboBox = new System.Windows.Forms.ComboBox();
      this.myLeaveButton = new System.Windows.Forms.Button();
      this.myMeetingStartMinuteComboBox = new System.Windows.Forms.ComboBox();
      this.myMeetingStartLabel = new System.Windows.Forms.Label();
      this.myToLabel = new System.Windows.Forms.Label();
      this.myFromLabel = new System.Windows.Forms.Label();
      this.myMeetingStartHourComboBox = new System.Windows.Forms.ComboBox();
      this.myToComboBox = new System.Windows.Forms.ComboBox();
      this.myFromComboBox = new System.Windows.Forms.ComboBox();
      this.mySignUpButton = new System.Windows.Forms.Button();
      this.myRegisterAsDriverButton = new System.Windows.Forms.Button();
      this.myNeedTransportationLabel = new System.Windows.Forms.Label();
      this.myNeedListView = new System.Windows.Forms.ListView();
      this.myNeedFrom = new System.Windows.Forms.ColumnHeader();
      this.myNeedTo = new System.Windows.Forms.ColumnHeader();
      this.myNeedDate = new System.Windows.Forms.ColumnHeader();
      this.myNeedArrival = new System.Windows.Forms.ColumnHeader();
      this.myNeedReturn = new System.Windows.Forms.ColumnHeader();
      this.myRegisteredTripsLabel = new System.Windows.Forms.Label();
      this.myRegisteredTripsListView = new System.Windows.Forms.ListView();
      this.myRegisteredDriver = new System.Windows.Forms.ColumnHeader();
      this.myRegisteredFrom = new System.Windows.Forms.ColumnHeader();
      this.myRegisteredTo = new System.Windows.Forms.ColumnHeader();
      this.myRegisteredDeparture = new System.Windows.Forms.ColumnHeader();
      this.myRegisteredArrival = new System.Windows.Forms.ColumnHeader();
      this.myRegisteredFree = new System.Windows.Forms.ColumnHeader();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.findTabPage = new System.Windows.Forms.TabPage();
      this.findReserveRoundtripButton = new System.Windows.Forms.Button();
      this.myTripsTabPage = new System.Windows.Forms.TabPage();
      this.myCancelRequestButton = new System.Windows.Forms.Button();
      this.mySignupGroupBox = new System.Windows.Forms.GroupBox();
      this.myDirectionLabel = new System.Windows.Forms.Label();
      this.myMeetingOverMinuteComboBox = new System.Windows.Forms.ComboBox();
      this.myMeetingOverLabel = new System.Windows.Forms.Label();
      this.myMeetingOverHourComboBox = new System.Windows.Forms.ComboBox();
      this.closeButton = new System.Windows.Forms.Button();
      this.myDirectionComboBox = new System.Windows.Forms.ComboBox();
      this.dateDisplay = new TodayDisplay();
      this.datePicker = new DatePicker();
      this.myMeetingOverDateTextBox = new DateTextBox();
      this.myMeetingStartDateTextBox = new DateTextBox();
      this.tripReturnDateTextBox = new DateTextBox();
      this.tripArrivalDateTextBox = new DateTextBox();
      this.tripGroupBox.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.findTabPage.SuspendLayout();
      this.myTripsTabPage.SuspendLayout();
      this.mySignupGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // findInviteButton
      // 
      this.findInviteButton.Enabled = false;
      this.findInviteButton.Location = new System.Drawing.Point(597, 397);
      this.findInviteButton.Name = "findInviteButton";
      this.findInviteButton.Size = new System.Drawing.Size(158, 23);
      this.findInviteButton.TabIndex = 3;
      this.findInviteButton.Text = "Invite to my trip";
      this.findInviteButton.UseVisualStyleBackColor = true;
      this.findInviteButton.Click += new System.EventHandler(this.findInviteButton_Click);
      // 
      // findRegisterDriverButton
      // 
      this.findRegisterDriverButton.Location = new System.Drawing.Point(433, 397);
      this.findRegisterDriverButton.Name = "findRegisterDriverButton";
      this.findRegisterDriverButton.Size = new System.Drawing.Size(158, 23);
      this.findRegisterDriverButton.TabIndex = 16;
      this.findRegisterDriverButton.Text = "Register as driver";
      this.findRegisterDriverButton.UseVisualStyleBackColor = true;
      this.findRegisterDriverButton.Click += new System.EventHandler(this.findRegisterDriverButton_Click);
      // 
      // findReserveOnewayButton
      // 
      this.findReserveOnewayButton.Enabled = false;
      this.findReserveOnewayButton.Location = new System.Drawing.Point(597, 268);
      this.findReserveOnewayButton.Name = "findReserveOnewayButton";
      this.findReserveOnewayButton.Size = new System.Drawing.Size(158, 23);
      this.findReserveOnewayButton.TabIndex = 15;
      this.findReserveOnewayButton.Text = "Reserve one way seat";
      this.findReserveOnewayButton.UseVisualStyleBackColor = true;
      this.findReserveOnewayButton.Click += new System.EventHandler(this.findReserveOnewayButton_Click);
      // 
      // findDriversLabel
      // 
      this.findDriversLabel.AutoSize = true;
      this.findDriversLabel.Location = new System.Drawing.Point(6, 150);
      this.findDriversLabel.Name = "findDriversLabel";
      this.findDriversLabel.Size = new System.Drawing.Size(40, 13);
      this.findDriversLabel.TabIndex = 14;
      this.findDriversLabel.Text = "Drivers";
      // 
      // findDriversListView
      // 
      this.findDriversListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
      this.findDriversListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.findDriversName,
        this.findDriversDeparture,
        this.findDriversArrival,
        this.findDriversFree,
        this.findDriversFrom,
        this.findDriversTo});
      this.findDriversListView.FullRowSelect = true;
      this.findDriversListView.Location = new System.Drawing.Point(6, 166);
      this.findDriversListView.MultiSelect = false;
      this.findDriversListView.Name = "findDriversListView";
      this.findDriversListView.Size = new System.Drawing.Size(750, 96);
      this.findDriversListView.TabIndex = 13;
      this.findDriversListView.UseCompatibleStateImageBehavior = false;
      this.findDriversListView.View = System.Windows.Forms.View.Details;
      this.findDriversListView.SelectedIndexChanged += new System.EventHandler(this.findDriversListView_SelectedIndexChanged);
      // 
      // findDriversName
      // 
      this.findDriversName.Text = "Name";
      this.findDriversName.Width = 160;
      // 
      // findDriversDeparture
      // 
      this.findDriversDeparture.Text = "Departure";
      this.findDriversDeparture.Width = 95;
      // 
      // findDriversArrival
      // 
      this.findDriversArrival.Text = "Arrival";
      this.findDriversArrival.Width = 95;
      // 
      // findDriversFree
      // 
      this.findDriversFree.Text = "Free";
      this.findDriversFree.Width = 50;
      // 
      // findDriversFrom
      // 
      this.findDriversFrom.Text = "From";
      this.findDriversFrom.Width = 162;
      // 
      // findDriversTo
      // 
      this.findDriversTo.Text = "To";
      this.findDriversTo.Width = 162;
      // 
      // findNeedTransportLabel
      // 
      this.findNeedTransportLabel.AutoSize = true;
      this.findNeedTransportLabel.Location = new System.Drawing.Point(6, 279);
      this.findNeedTransportLabel.Name = "findNeedTransportLabel";
      this.findNeedTransportLabel.Size = new System.Drawing.Size(100, 13);
      this.findNeedTransportLabel.TabIndex = 11;
      this.findNeedTransportLabel.Text = "Need transportation";
      // 
      // findNeedTransportListView
      // 
      this.findNeedTransportListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
      this.findNeedTransportListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.findNeedTransportationName,
        this.findNeedTransportationDate,
        this.findNeedTransportationMeetingStart,
        this.findNeedTransportationMeetingEnd,
        this.findNeedTransportationWaiting,
        this.findNeedTransportationFrom,
        this.findNeedTransportationTo});
      this.findNeedTransportListView.FullRowSelect = true;
      this.findNeedTransportListView.Location = new System.Drawing.Point(6, 295);
      this.findNeedTransportListView.MultiSelect = false;
      this.findNeedTransportListView.Name = "findNeedTransportListView";
      this.findNeedTransportListView.Size = new System.Drawing.Size(750, 96);
      this.findNeedTransportListView.TabIndex = 9;
      this.findNeedTransportListView.UseCompatibleStateImageBehavior = false;
      this.findNeedTransportListView.View = System.Windows.Forms.View.Details;
      this.findNeedTransportListView.SelectedIndexChanged += new System.EventHandler(this.findNeedTransportListView_SelectedIndexChanged);
      // 
      // findNeedTransportationName
      // 
      this.findNeedTransportationName.Text = "Name";
      this.findNeedTransportationName.Width = 160;
      // 
      // findNeedTransportationDate
      // 
      this.findNeedTransportationDate.Text = "Date";
      // 
      // findNeedTransportationMeetingStart
      // 
      this.findNeedTransportationMeetingStart.Text = "Meeting start";
      this.findNeedTransportationMeetingStart.Width = 75;
      // 
      // findNeedTransportationMeetingEnd
      // 
      this.findNeedTransportationMeetingEnd.Text = "Meeting End";
      this.findNeedTransportationMeetingEnd.Width = 73;
      // 
      // findNeedTransportationWaiting
      // 
      this.findNeedTransportationWaiting.Text = "Waiting";
      this.findNeedTransportationWaiting.Width = 48;
      // 
      // findNeedTransportationFrom
      // 
      this.findNeedTransportationFrom.Text = "From";
      this.findNeedTransportationFrom.Width = 154;
      // 
      // findNeedTransportationTo
      // 
      this.findNeedTransportationTo.Text = "To";
      this.findNeedTransportationTo.Width = 154;
      // 
      // searchButton
      // 
      this.searchButton.Location = new System.Drawing.Point(344, 73);
      this.searchButton.Name = "searchButton";
      this.searchButton.Size = new System.Drawing.Size(75, 23);
      this.searchButton.TabIndex = 7;
      this.searchButton.Text = "Search";
      this.searchButton.UseVisualStyleBackColor = true;
      this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
      // 
      // findToLabel
      // 
      this.findToLabel.AutoSize = true;
      this.findToLabel.Location = new System.Drawing.Point(298, 24);
      this.findToLabel.Name = "findToLabel";
      this.findToLabel.Size = new System.Drawing.Size(23, 13);
      this.findToLabel.TabIndex = 6;
      this.findToLabel.Text = "To:";
      // 
      // findToComboBox
      // 
      this.findToComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.findToComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.findToComboBox.FormattingEnabled = true;
      this.findToComboBox.Location = new System.Drawing.Point(298, 40);
      this.findToComboBox.Name = "findToComboBox";
      this.findToComboBox.Size = new System.Drawing.Size(121, 21);
      this.findToComboBox.TabIndex = 5;
      // 
      // findFromLabel
      // 
      this.findFromLabel.AutoSize = true;
      this.findFromLabel.Location = new System.Drawing.Point(168, 20);
      this.findFromLabel.Name = "findFromLabel";
      this.findFromLabel.Size = new System.Drawing.Size(33, 13);
      this.findFromLabel.TabIndex = 4;
      this.findFromLabel.Text = "From:";
      // 
      // findFromComboBox
      // 
      this.findFromComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.findFromComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.findFromComboBox.FormattingEnabled = true;
      this.findFromComboBox.Location = new System.Drawing.Point(171, 40);
      this.findFromComboBox.Name = "findFromComboBox";
      this.findFromComboBox.Size = new System.Drawing.Size(121, 21);
      this.findFromComboBox.TabIndex = 3;
      // 
      // tripGroupBox
      // 
      this.tripGroupBox.Controls.Add(this.panel1);
      this.tripGroupBox.Controls.Add(this.tripDirectionComboBox);
      this.tripGroupBox.Controls.Add(this.directionLabel);
      this.tripGroupBox.Controls.Add(this.tripHomeFreeSeatsLabel);
      this.tripGroupBox.Controls.Add(this.tripCompanionsHomeLabel);
      this.tripGroupBox.Controls.Add(this.tripHomeCompanionsListBox);
      this.tripGroupBox.Controls.Add(this.tripReturnDateTextBox);
      this.tripGroupBox.Controls.Add(this.tripReturnMinuteComboBox);
      this.tripGroupBox.Controls.Add(this.tripDurationMinuteComboBox);
      this.tripGroupBox.Controls.Add(this.tripArrivalDateTextBox);
      this.tripGroupBox.Controls.Add(this.tripArrivalMinuteComboBox);
      this.tripGroupBox.Controls.Add(this.tripSaveButton);
      this.tripGroupBox.Controls.Add(this.tripHomeAtLabel);
      this.tripGroupBox.Controls.Add(this.tripLeavingAtLabel);
      this.tripGroupBox.Controls.Add(this.tripDurationLabel);
      this.tripGroupBox.Controls.Add(this.tripDurationHourComboBox);
      this.tripGroupBox.Controls.Add(this.tripReturnHourComboBox);
      this.tripGroupBox.Controls.Add(this.tripReturnLabel);
      this.tripGroupBox.Controls.Add(this.tripOutFreeSeatsLabel);
      this.tripGroupBox.Controls.Add(this.tripCompanionsOutLabel);
      this.tripGroupBox.Controls.Add(this.tripOutCompanionsListBox);
      this.tripGroupBox.Controls.Add(this.tripDriverTextBox);
      this.tripGroupBox.Controls.Add(this.tripCancelButton);
      this.tripGroupBox.Controls.Add(this.tripRemarksTextBox);
      this.tripGroupBox.Controls.Add(this.tripRemarksLabel);
      this.tripGroupBox.Controls.Add(this.tripSeatsLabel);
      this.tripGroupBox.Controls.Add(this.tripSeatsComboBox);
      this.tripGroupBox.Controls.Add(this.tripArrivalLabel);
      this.tripGroupBox.Controls.Add(this.tripToLabel);
      this.tripGroupBox.Controls.Add(this.tripArrivalHourComboBox);
      this.tripGroupBox.Controls.Add(this.tripToComboBox);
      this.tripGroupBox.Controls.Add(this.tripFromLabel);
      this.tripGroupBox.Controls.Add(this.tripDriverLabel);
      this.tripGroupBox.Controls.Add(this.tripFromComboBox);
      this.tripGroupBox.Location = new System.Drawing.Point(4, 463);
      this.tripGroupBox.Name = "tripGroupBox";
      this.tripGroupBox.Size = new System.Drawing.Size(769, 244);
      this.tripGroupBox.TabIndex = 2;
      this.tripGroupBox.TabStop = false;
      this.tripGroupBox.Text = "Trip Information";
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.DarkGray;
      this.panel1.Location = new System.Drawing.Point(212, 27);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(2, 200);
      this.panel1.TabIndex = 45;
      // 
      // tripDirectionComboBox
      // 
      this.tripDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripDirectionComboBox.Enabled = false;
      this.tripDirectionComboBox.FormattingEnabled = true;
      this.tripDirectionComboBox.Location = new System.Drawing.Point(81, 174);
      this.tripDirectionComboBox.Name = "tripDirectionComboBox";
      this.tripDirectionComboBox.Size = new System.Drawing.Size(119, 21);
      this.tripDirectionComboBox.TabIndex = 44;
      this.tripDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.directionComboBox_SelectedIndexChanged);
      // 
      // directionLabel
      // 
      this.directionLabel.AutoSize = true;
      this.directionLabel.Location = new System.Drawing.Point(6, 177);
      this.directionLabel.Name = "directionLabel";
      this.directionLabel.Size = new System.Drawing.Size(49, 13);
      this.directionLabel.TabIndex = 43;
      this.directionLabel.Text = "Direction";
      // 
      // tripHomeFreeSeatsLabel
      // 
      this.tripHomeFreeSeatsLabel.Location = new System.Drawing.Point(671, 152);
      this.tripHomeFreeSeatsLabel.Name = "tripHomeFreeSeatsLabel";
      this.tripHomeFreeSeatsLabel.Size = new System.Drawing.Size(92, 13);
      this.tripHomeFreeSeatsLabel.TabIndex = 42;
      this.tripHomeFreeSeatsLabel.Text = "Free seats:";
      this.tripHomeFreeSeatsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // tripCompanionsHomeLabel
      // 
      this.tripCompanionsHomeLabel.AutoSize = true;
      this.tripCompanionsHomeLabel.Location = new System.Drawing.Point(492, 64);
      this.tripCompanionsHomeLabel.Name = "tripCompanionsHomeLabel";
      this.tripCompanionsHomeLabel.Size = new System.Drawing.Size(138, 13);
      this.tripCompanionsHomeLabel.TabIndex = 41;
      this.tripCompanionsHomeLabel.Text = "Companions heading home:";
      // 
      // tripHomeCompanionsListBox
      // 
      this.tripHomeCompanionsListBox.FormattingEnabled = true;
      this.tripHomeCompanionsListBox.Location = new System.Drawing.Point(495, 80);
      this.tripHomeCompanionsListBox.Name = "tripHomeCompanionsListBox";
      this.tripHomeCompanionsListBox.Size = new System.Drawing.Size(268, 69);
      this.tripHomeCompanionsListBox.TabIndex = 40;
      // 
      // tripReturnMinuteComboBox
      // 
      this.tripReturnMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripReturnMinuteComboBox.FormattingEnabled = true;
      this.tripReturnMinuteComboBox.Location = new System.Drawing.Point(723, 20);
      this.tripReturnMinuteComboBox.Name = "tripReturnMinuteComboBox";
      this.tripReturnMinuteComboBox.Size = new System.Drawing.Size(40, 21);
      this.tripReturnMinuteComboBox.TabIndex = 28;
      this.tripReturnMinuteComboBox.SelectedIndexChanged += new System.EventHandler(this.tripReturnMinuteComboBox_SelectedIndexChanged);
      // 
      // tripDurationMinuteComboBox
      // 
      this.tripDurationMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripDurationMinuteComboBox.FormattingEnabled = true;
      this.tripDurationMinuteComboBox.Location = new System.Drawing.Point(160, 143);
      this.tripDurationMinuteComboBox.Name = "tripDurationMinuteComboBox";
      this.tripDurationMinuteComboBox.Size = new System.Drawing.Size(40, 21);
      this.tripDurationMinuteComboBox.TabIndex = 27;
      this.tripDurationMinuteComboBox.SelectedIndexChanged += new System.EventHandler(this.tripDurationMinuteComboBox_SelectedIndexChanged);
      // 
      // tripArrivalMinuteComboBox
      // 
      this.tripArrivalMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripArrivalMinuteComboBox.FormattingEnabled = true;
      this.tripArrivalMinuteComboBox.Location = new System.Drawing.Point(440, 19);
      this.tripArrivalMinuteComboBox.Name = "tripArrivalMinuteComboBox";
      this.tripArrivalMinuteComboBox.Size = new System.Drawing.Size(40, 21);
      this.tripArrivalMinuteComboBox.TabIndex = 26;
      this.tripArrivalMinuteComboBox.SelectedIndexChanged += new System.EventHandler(this.tripArrivalMinuteComboBox_SelectedIndexChanged);
      // 
      // tripSaveButton
      // 
      this.tripSaveButton.Location = new System.Drawing.Point(494, 213);
      this.tripSaveButton.Name = "tripSaveButton";
      this.tripSaveButton.Size = new System.Drawing.Size(115, 23);
      this.tripSaveButton.TabIndex = 25;
      this.tripSaveButton.Text = "Save";
      this.tripSaveButton.UseVisualStyleBackColor = true;
      this.tripSaveButton.Click += new System.EventHandler(this.tripSaveButton_Click);
      // 
      // tripHomeAtLabel
      // 
      this.tripHomeAtLabel.AutoSize = true;
      this.tripHomeAtLabel.Location = new System.Drawing.Point(668, 50);
      this.tripHomeAtLabel.Name = "tripHomeAtLabel";
      this.tripHomeAtLabel.Size = new System.Drawing.Size(47, 13);
      this.tripHomeAtLabel.TabIndex = 24;
      this.tripHomeAtLabel.Text = "Home at";
      // 
      // tripLeavingAtLabel
      // 
      this.tripLeavingAtLabel.AutoSize = true;
      this.tripLeavingAtLabel.Location = new System.Drawing.Point(385, 49);
      this.tripLeavingAtLabel.Name = "tripLeavingAtLabel";
      this.tripLeavingAtLabel.Size = new System.Drawing.Size(57, 13);
      this.tripLeavingAtLabel.TabIndex = 23;
      this.tripLeavingAtLabel.Text = "Leaving at";
      // 
      // tripDurationLabel
      // 
      this.tripDurationLabel.AutoSize = true;
      this.tripDurationLabel.Location = new System.Drawing.Point(6, 146);
      this.tripDurationLabel.Name = "tripDurationLabel";
      this.tripDurationLabel.Size = new System.Drawing.Size(68, 13);
      this.tripDurationLabel.TabIndex = 22;
      this.tripDurationLabel.Text = "Trip Duration";
      // 
      // tripDurationHourComboBox
      // 
      this.tripDurationHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripDurationHourComboBox.FormattingEnabled = true;
      this.tripDurationHourComboBox.Location = new System.Drawing.Point(108, 143);
      this.tripDurationHourComboBox.Name = "tripDurationHourComboBox";
      this.tripDurationHourComboBox.Size = new System.Drawing.Size(46, 21);
      this.tripDurationHourComboBox.TabIndex = 21;
      this.tripDurationHourComboBox.SelectedIndexChanged += new System.EventHandler(this.tripDurationHourComboBox_SelectedIndexChanged);
      // 
      // tripReturnHourComboBox
      // 
      this.tripReturnHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripReturnHourComboBox.FormattingEnabled = true;
      this.tripReturnHourComboBox.Location = new System.Drawing.Point(671, 20);
      this.tripReturnHourComboBox.Name = "tripReturnHourComboBox";
      this.tripReturnHourComboBox.Size = new System.Drawing.Size(46, 21);
      this.tripReturnHourComboBox.TabIndex = 20;
      this.tripReturnHourComboBox.SelectedIndexChanged += new System.EventHandler(this.tripReturnHourComboBox_SelectedIndexChanged);
      // 
      // tripReturnLabel
      // 
      this.tripReturnLabel.AutoSize = true;
      this.tripReturnLabel.Location = new System.Drawing.Point(492, 23);
      this.tripReturnLabel.Name = "tripReturnLabel";
      this.tripReturnLabel.Size = new System.Drawing.Size(39, 13);
      this.tripReturnLabel.TabIndex = 19;
      this.tripReturnLabel.Text = "Return";
      // 
      // tripOutFreeSeatsLabel
      // 
      this.tripOutFreeSeatsLabel.Location = new System.Drawing.Point(388, 151);
      this.tripOutFreeSeatsLabel.Name = "tripOutFreeSeatsLabel";
      this.tripOutFreeSeatsLabel.Size = new System.Drawing.Size(92, 13);
      this.tripOutFreeSeatsLabel.TabIndex = 18;
      this.tripOutFreeSeatsLabel.Text = "Free seats:";
      this.tripOutFreeSeatsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // tripCompanionsOutLabel
      // 
      this.tripCompanionsOutLabel.AutoSize = true;
      this.tripCompanionsOutLabel.Location = new System.Drawing.Point(224, 63);
      this.tripCompanionsOutLabel.Name = "tripCompanionsOutLabel";
      this.tripCompanionsOutLabel.Size = new System.Drawing.Size(127, 13);
      this.tripCompanionsOutLabel.TabIndex = 17;
      this.tripCompanionsOutLabel.Text = "Companions heading out:";
      // 
      // tripOutCompanionsListBox
      // 
      this.tripOutCompanionsListBox.FormattingEnabled = true;
      this.tripOutCompanionsListBox.Location = new System.Drawing.Point(227, 79);
      this.tripOutCompanionsListBox.Name = "tripOutCompanionsListBox";
      this.tripOutCompanionsListBox.Size = new System.Drawing.Size(253, 69);
      this.tripOutCompanionsListBox.TabIndex = 16;
      // 
      // tripDriverTextBox
      // 
      this.tripDriverTextBox.Enabled = false;
      this.tripDriverTextBox.Location = new System.Drawing.Point(81, 19);
      this.tripDriverTextBox.Name = "tripDriverTextBox";
      this.tripDriverTextBox.Size = new System.Drawing.Size(119, 20);
      this.tripDriverTextBox.TabIndex = 15;
      // 
      // tripCancelButton
      // 
      this.tripCancelButton.Location = new System.Drawing.Point(647, 213);
      this.tripCancelButton.Name = "tripCancelButton";
      this.tripCancelButton.Size = new System.Drawing.Size(115, 23);
      this.tripCancelButton.TabIndex = 14;
      this.tripCancelButton.Text = "Cancel trip";
      this.tripCancelButton.UseVisualStyleBackColor = true;
      this.tripCancelButton.Click += new System.EventHandler(this.tripCancelButton_Click);
      // 
      // tripRemarksTextBox
      // 
      this.tripRemarksTextBox.Location = new System.Drawing.Point(227, 178);
      this.tripRemarksTextBox.Multiline = true;
      this.tripRemarksTextBox.Name = "tripRemarksTextBox";
      this.tripRemarksTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tripRemarksTextBox.Size = new System.Drawing.Size(253, 58);
      this.tripRemarksTextBox.TabIndex = 13;
      // 
      // tripRemarksLabel
      // 
      this.tripRemarksLabel.AutoSize = true;
      this.tripRemarksLabel.Location = new System.Drawing.Point(224, 162);
      this.tripRemarksLabel.Name = "tripRemarksLabel";
      this.tripRemarksLabel.Size = new System.Drawing.Size(49, 13);
      this.tripRemarksLabel.TabIndex = 12;
      this.tripRemarksLabel.Text = "Remarks";
      // 
      // tripSeatsLabel
      // 
      this.tripSeatsLabel.AutoSize = true;
      this.tripSeatsLabel.Location = new System.Drawing.Point(6, 115);
      this.tripSeatsLabel.Name = "tripSeatsLabel";
      this.tripSeatsLabel.Size = new System.Drawing.Size(34, 13);
      this.tripSeatsLabel.TabIndex = 11;
      this.tripSeatsLabel.Text = "Seats";
      // 
      // tripSeatsComboBox
      // 
      this.tripSeatsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripSeatsComboBox.FormattingEnabled = true;
      this.tripSeatsComboBox.Location = new System.Drawing.Point(81, 112);
      this.tripSeatsComboBox.Name = "tripSeatsComboBox";
      this.tripSeatsComboBox.Size = new System.Drawing.Size(119, 21);
      this.tripSeatsComboBox.TabIndex = 10;
      this.tripSeatsComboBox.SelectedIndexChanged += new System.EventHandler(this.tripSeatsComboBox_SelectedIndexChanged);
      // 
      // tripArrivalLabel
      // 
      this.tripArrivalLabel.AutoSize = true;
      this.tripArrivalLabel.Location = new System.Drawing.Point(224, 22);
      this.tripArrivalLabel.Name = "tripArrivalLabel";
      this.tripArrivalLabel.Size = new System.Drawing.Size(36, 13);
      this.tripArrivalLabel.TabIndex = 9;
      this.tripArrivalLabel.Text = "Arrival";
      // 
      // tripToLabel
      // 
      this.tripToLabel.AutoSize = true;
      this.tripToLabel.Location = new System.Drawing.Point(6, 84);
      this.tripToLabel.Name = "tripToLabel";
      this.tripToLabel.Size = new System.Drawing.Size(20, 13);
      this.tripToLabel.TabIndex = 8;
      this.tripToLabel.Text = "To";
      // 
      // tripArrivalHourComboBox
      // 
      this.tripArrivalHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tripArrivalHourComboBox.FormattingEnabled = true;
      this.tripArrivalHourComboBox.Location = new System.Drawing.Point(388, 19);
      this.tripArrivalHourComboBox.Name = "tripArrivalHourComboBox";
      this.tripArrivalHourComboBox.Size = new System.Drawing.Size(46, 21);
      this.tripArrivalHourComboBox.TabIndex = 7;
      this.tripArrivalHourComboBox.SelectedIndexChanged += new System.EventHandler(this.tripArrivalHourComboBox_SelectedIndexChanged);
      // 
      // tripToComboBox
      // 
      this.tripToComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.tripToComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.tripToComboBox.FormattingEnabled = true;
      this.tripToComboBox.Location = new System.Drawing.Point(81, 81);
      this.tripToComboBox.Name = "tripToComboBox";
      this.tripToComboBox.Size = new System.Drawing.Size(119, 21);
      this.tripToComboBox.TabIndex = 6;
      this.tripToComboBox.SelectedIndexChanged += new System.EventHandler(this.tripToComboBox_SelectedIndexChanged);
      this.tripToComboBox.TextUpdate += new System.EventHandler(this.tripToComboBox_TextUpdate);
      // 
      // tripFromLabel
      // 
      this.tripFromLabel.AutoSize = true;
      this.tripFromLabel.Location = new System.Drawing.Point(6, 53);
      this.tripFromLabel.Name = "tripFromLabel";
      this.tripFromLabel.Size = new System.Drawing.Size(30, 13);
      this.tripFromLabel.TabIndex = 5;
      this.tripFromLabel.Text = "From";
      // 
      // tripDriverLabel
      // 
      this.tripDriverLabel.AutoSize = true;
      this.tripDriverLabel.Location = new System.Drawing.Point(6, 22);
      this.tripDriverLabel.Name = "tripDriverLabel";
      this.tripDriverLabel.Size = new System.Drawing.Size(35, 13);
      this.tripDriverLabel.TabIndex = 4;
      this.tripDriverLabel.Text = "Driver";
      // 
      // tripFromComboBox
      // 
      this.tripFromComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.tripFromComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.tripFromComboBox.FormattingEnabled = true;
      this.tripFromComboBox.Location = new System.Drawing.Point(81, 50);
      this.tripFromComboBox.Name = "tripFromComboBox";
      this.tripFromComboBox.Size = new System.Drawing.Size(119, 21);
      this.tripFromComboBox.TabIndex = 1;
      this.tripFromComboBox.SelectedIndexChanged += new System.EventHandler(this.tripFromComboBox_SelectedIndexChanged);
      this.tripFromComboBox.TextUpdate += new System.EventHandler(this.tripFromComboBox_TextUpdate);
      // 
      // myLeaveButton
      // 
      this.myLeaveButton.Enabled = false;
      this.myLeaveButton.Location = new System.Drawing.Point(634, 124);
      this.myLeaveButton.Name = "myLeaveButton";
      this.myLeaveButton.Size = new System.Drawing.Size(121, 23);
      this.myLeaveButton.TabIndex = 26;
      this.myLeaveButton.Text = "Leave";
      this.myLeaveButton.UseVisualStyleBackColor = true;
      this.myLeaveButton.Click += new System.EventHandler(this.myLeaveButton_Click);
      // 
      // myMeetingStartMinuteComboBox
      // 
      this.myMeetingStartMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.myMeetingStartMinuteComboBox.FormattingEnabled = true;
      this.myMeetingStartMinuteComboBox.Location = new System.Drawing.Point(571, 19);
      this.myMeetingStartMinuteComboBox.Name = "myMeetingStartMinuteComboBox";
      this.myMeetingStartMinuteComboBox.Size = new System.Drawing.Size(49, 21);
      this.myMeetingStartMinuteComboBox.TabIndex = 25;
      // 
      // myMeetingStartLabel
      // 
      this.myMeetingStartLabel.AutoSize = true;
      this.myMeetingStartLabel.Location = new System.Drawing.Point(288, 22);
      this.myMeetingStartLabel.Name = "myMeetingStartLabel";
      this.myMeetingStartLabel.Size = new System.Drawing.Size(68, 13);
      this.myMeetingStartLabel.TabIndex = 24;
      this.myMeetingStartLabel.Text = "Meeting start";
      // 
      // myToLabel
      // 
      this.myToLabel.AutoSize = true;
      this.myToLabel.Location = new System.Drawing.Point(6, 53);
      this.myToLabel.Name = "myToLabel";
      this.myToLabel.Size = new System.Drawing.Size(20, 13);
      this.myToLabel.TabIndex = 23;
      this.myToLabel.Text = "To";
      // 
      // myFromLabel
      // 
      this.myFromLabel.AutoSize = true;
      this.myFromLabel.Location = new System.Drawing.Point(6, 22);
      this.myFromLabel.Name = "myFromLabel";
      this.myFromLabel.Size = new System.Drawing.Size(30, 13);
      this.myFromLabel.TabIndex = 22;
      this.myFromLabel.Text = "From";
      // 
      // myMeetingStartHourComboBox
      // 
      this.myMeetingStartHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.myMeetingStartHourComboBox.FormattingEnabled = true;
      this.myMeetingStartHourComboBox.Location = new System.Drawing.Point(499, 19);
      this.myMeetingStartHourComboBox.Name = "myMeetingStartHourComboBox";
      this.myMeetingStartHourComboBox.Size = new System.Drawing.Size(66, 21);
      this.myMeetingStartHourComboBox.TabIndex = 21;
      this.myMeetingStartHourComboBox.SelectedIndexChanged += new System.EventHandler(this.myMeetingStartHourComboBox_SelectedIndexChanged);
      // 
      // myToComboBox
      // 
      this.myToComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.myToComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.myToComboBox.FormattingEnabled = true;
      this.myToComboBox.Location = new System.Drawing.Point(90, 50);
      this.myToComboBox.Name = "myToComboBox";
      this.myToComboBox.Size = new System.Drawing.Size(121, 21);
      this.myToComboBox.TabIndex = 20;
      this.myToComboBox.SelectedIndexChanged += new System.EventHandler(this.myToComboBox_SelectedIndexChanged);
      this.myToComboBox.TextUpdate += new System.EventHandler(this.myToComboBox_TextUpdate);
      // 
      // myFromComboBox
      // 
      this.myFromComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.myFromComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.myFromComboBox.FormattingEnabled = true;
      this.myFromComboBox.Location = new System.Drawing.Point(90, 19);
      this.myFromComboBox.Name = "myFromComboBox";
      this.myFromComboBox.Size = new System.Drawing.Size(121, 21);
      this.myFromComboBox.TabIndex = 19;
      this.myFromComboBox.SelectedIndexChanged += new System.EventHandler(this.myFromComboBox_SelectedIndexChanged);
      this.myFromComboBox.TextUpdate += new System.EventHandler(this.myFromComboBox_TextUpdate);
      // 
      // mySignUpButton
      // 
      this.mySignUpButton.Enabled = false;
      this.mySignUpButton.Location = new System.Drawing.Point(622, 114);
      this.mySignUpButton.Name = "mySignUpButton";
      this.mySignUpButton.Size = new System.Drawing.Size(121, 23);
      this.mySignUpButton.TabIndex = 18;
      this.mySignUpButton.Text = "Sign up for seat";
      this.mySignUpButton.UseVisualStyleBackColor = true;
      this.mySignUpButton.Click += new System.EventHandler(this.mySignUpButton_Click);
      // 
      // myRegisterAsDriverButton
      // 
      this.myRegisterAsDriverButton.Location = new System.Drawing.Point(297, 244);
      this.myRegisterAsDriverButton.Name = "myRegisterAsDriverButton";
      this.myRegisterAsDriverButton.Size = new System.Drawing.Size(110, 23);
      this.myRegisterAsDriverButton.TabIndex = 17;
      this.myRegisterAsDriverButton.Text = "Register as driver";
      this.myRegisterAsDriverButton.UseVisualStyleBackColor = true;
      this.myRegisterAsDriverButton.Click += new System.EventHandler(this.myRegisterAsDriverButton_Click);
      // 
      // myNeedTransportationLabel
      // 
      this.myNeedTransportationLabel.AutoSize = true;
      this.myNeedTransportationLabel.Location = new System.Drawing.Point(6, 125);
      this.myNeedTransportationLabel.Name = "myNeedTransportationLabel";
      this.myNeedTransportationLabel.Size = new System.Drawing.Size(100, 13);
      this.myNeedTransportationLabel.TabIndex = 3;
      this.myNeedTransportationLabel.Text = "Need transportation";
      // 
      // myNeedListView
      // 
      this.myNeedListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
      this.myNeedListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.myNeedFrom,
        this.myNeedTo,
        this.myNeedDate,
        this.myNeedArrival,
        this.myNeedReturn});
      this.myNeedListView.FullRowSelect = true;
      this.myNeedListView.Location = new System.Drawing.Point(6, 141);
      this.myNeedListView.MultiSelect = false;
      this.myNeedListView.Name = "myNeedListView";
      this.myNeedListView.Size = new System.Drawing.Size(517, 97);
      this.myNeedListView.TabIndex = 2;
      this.myNeedListView.UseCompatibleStateImageBehavior = false;
      this.myNeedListView.View = System.Windows.Forms.View.Details;
      this.myNeedListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.myNeedListView_ItemSelectionChanged);
      this.myNeedListView.SelectedIndexChanged += new System.EventHandler(this.myNeedListView_SelectedIndexChanged);
      // 
      // myNeedFrom
      // 
      this.myNeedFrom.Text = "From";
      this.myNeedFrom.Width = 162;
      // 
      // myNeedTo
      // 
      this.myNeedTo.Text = "To";
      this.myNeedTo.Width = 162;
      // 
      // myNeedDate
      // 
      this.myNeedDate.Text = "Date";
      this.myNeedDate.Width = 70;
      // 
      // myNeedArrival
      // 
      this.myNeedArrival.Text = "Arrival";
      this.myNeedArrival.Width = 58;
      // 
      // myNeedReturn
      // 
      this.myNeedReturn.Text = "Return";
      // 
      // myRegisteredTripsLabel
      // 
      this.myRegisteredTripsLabel.AutoSize = true;
      this.myRegisteredTripsLabel.Location = new System.Drawing.Point(6, 5);
      this.myRegisteredTripsLabel.Name = "myRegisteredTripsLabel";
      this.myRegisteredTripsLabel.Size = new System.Drawing.Size(80, 13);
      this.myRegisteredTripsLabel.TabIndex = 1;
      this.myRegisteredTripsLabel.Text = "Registered trips";
      // 
      // myRegisteredTripsListView
      // 
      this.myRegisteredTripsListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
      this.myRegisteredTripsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.myRegisteredDriver,
        this.myRegisteredFrom,
        this.myRegisteredTo,
        this.myRegisteredDeparture,
        this.myRegisteredArrival,
        this.myRegisteredFree});
      this.myRegisteredTripsListView.FullRowSelect = true;
      this.myRegisteredTripsListView.Location = new System.Drawing.Point(6, 21);
      this.myRegisteredTripsListView.MultiSelect = false;
      this.myRegisteredTripsListView.Name = "myRegisteredTripsListView";
      this.myRegisteredTripsListView.Size = new System.Drawing.Size(749, 97);
      this.myRegisteredTripsListView.TabIndex = 0;
      this.myRegisteredTripsListView.UseCompatibleStateImageBehavior = false;
      this.myRegisteredTripsListView.View = System.Windows.Forms.View.Details;
      this.myRegisteredTripsListView.SelectedIndexChanged += new System.EventHandler(this.myRegisteredTripsListView_SelectedIndexChanged);
      // 
      // myRegisteredDriver
      // 
      this.myRegisteredDriver.Text = "Driver";
      this.myRegisteredDriver.Width = 156;
      // 
      // myRegisteredFrom
      // 
      this.myRegisteredFrom.Text = "From";
      this.myRegisteredFrom.Width = 162;
      // 
      // myRegisteredTo
      // 
      this.myRegisteredTo.Text = "To";
      this.myRegisteredTo.Width = 162;
      // 
      // myRegisteredDeparture
      // 
      this.myRegisteredDeparture.Text = "Departure";
      this.myRegisteredDeparture.Width = 90;
      // 
      // myRegisteredArrival
      // 
      this.myRegisteredArrival.Text = "Arrival";
      this.myRegisteredArrival.Width = 90;
      // 
      // myRegisteredFree
      // 
      this.myRegisteredFree.Text = "Free seats";
      this.myRegisteredFree.Width = 62;
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.findTabPage);
      this.tabControl1.Controls.Add(this.myTripsTabPage);
      this.tabControl1.Location = new System.Drawing.Point(4, 3);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(769, 454);
      this.tabControl1.TabIndex = 4;
      // 
      // findTabPage
      // 
      this.findTabPage.BackColor = System.Drawing.Color.White;
      this.findTabPage.Controls.Add(this.findReserveRoundtripButton);
      this.findTabPage.Controls.Add(this.findReserveOnewayButton);
      this.findTabPage.Controls.Add(this.findInviteButton);
      this.findTabPage.Controls.Add(this.dateDisplay);
      this.findTabPage.Controls.Add(this.findRegisterDriverButton);
      this.findTabPage.Controls.Add(this.findDriversLabel);
      this.findTabPage.Controls.Add(this.findDriversListView);
      this.findTabPage.Controls.Add(this.datePicker);
      this.findTabPage.Controls.Add(this.findFromComboBox);
      this.findTabPage.Controls.Add(this.findFromLabel);
      this.findTabPage.Controls.Add(this.findToComboBox);
      this.findTabPage.Controls.Add(this.findNeedTransportLabel);
      this.findTabPage.Controls.Add(this.findNeedTransportListView);
      this.findTabPage.Controls.Add(this.findToLabel);
      this.findTabPage.Controls.Add(this.searchButton);
      this.findTabPage.Location = new System.Drawing.Point(4, 22);
      this.findTabPage.Name = "findTabPage";
      this.findTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.findTabPage.Size = new System.Drawing.Size(761, 428);
      this.findTabPage.TabIndex = 0;
      this.findTabPage.Text = "Find Companions";
      // 
      // findReserveRoundtripButton
      // 
      this.findReserveRoundtripButton.Enabled = false;
      this.findReserveRoundtripButton.Location = new System.Drawing.Point(433, 268);
      this.findReserveRoundtripButton.Name = "findReserveRoundtripButton";
      this.findReserveRoundtripButton.Size = new System.Drawing.Size(158, 23);
      this.findReserveRoundtripButton.TabIndex = 17;
      this.findReserveRoundtripButton.Text = "Reserve roundtrip seat";
      this.findReserveRoundtripButton.UseVisualStyleBackColor = true;
      this.findReserveRoundtripButton.Click += new System.EventHandler(this.findReserveRoundtripButton_Click);
      // 
      // myTripsTabPage
      // 
      this.myTripsTabPage.BackColor = System.Drawing.Color.White;
      this.myTripsTabPage.Controls.Add(this.myCancelRequestButton);
      this.myTripsTabPage.Controls.Add(this.mySignupGroupBox);
      this.myTripsTabPage.Controls.Add(this.myLeaveButton);
      this.myTripsTabPage.Controls.Add(this.myRegisteredTripsLabel);
      this.myTripsTabPage.Controls.Add(this.myNeedTransportationLabel);
      this.myTripsTabPage.Controls.Add(this.myRegisterAsDriverButton);
      this.myTripsTabPage.Controls.Add(this.myRegisteredTripsListView);
      this.myTripsTabPage.Controls.Add(this.myNeedListView);
      this.myTripsTabPage.Location = new System.Drawing.Point(4, 22);
      this.myTripsTabPage.Name = "myTripsTabPage";
      this.myTripsTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.myTripsTabPage.Size = new System.Drawing.Size(761, 428);
      this.myTripsTabPage.TabIndex = 1;
      this.myTripsTabPage.Text = "My Trips";
      // 
      // myCancelRequestButton
      // 
      this.myCancelRequestButton.Enabled = false;
      this.myCancelRequestButton.Location = new System.Drawing.Point(413, 244);
      this.myCancelRequestButton.Name = "myCancelRequestButton";
      this.myCancelRequestButton.Size = new System.Drawing.Size(110, 23);
      this.myCancelRequestButton.TabIndex = 28;
      this.myCancelRequestButton.Text = "Cancel request";
      this.myCancelRequestButton.UseVisualStyleBackColor = true;
      this.myCancelRequestButton.Click += new System.EventHandler(this.myCancelRequestButton_Click);
      // 
      // mySignupGroupBox
      // 
      this.mySignupGroupBox.Controls.Add(this.myDirectionComboBox);
      this.mySignupGroupBox.Controls.Add(this.myDirectionLabel);
      this.mySignupGroupBox.Controls.Add(this.myMeetingOverMinuteComboBox);
      this.mySignupGroupBox.Controls.Add(this.myMeetingOverDateTextBox);
      this.mySignupGroupBox.Controls.Add(this.myMeetingOverLabel);
      this.mySignupGroupBox.Controls.Add(this.myMeetingOverHourComboBox);
      this.mySignupGroupBox.Controls.Add(this.myFromLabel);
      this.mySignupGroupBox.Controls.Add(this.myMeetingStartMinuteComboBox);
      this.mySignupGroupBox.Controls.Add(this.myMeetingStartDateTextBox);
      this.mySignupGroupBox.Controls.Add(this.myToLabel);
      this.mySignupGroupBox.Controls.Add(this.myToComboBox);
      this.mySignupGroupBox.Controls.Add(this.mySignUpButton);
      this.mySignupGroupBox.Controls.Add(this.myFromComboBox);
      this.mySignupGroupBox.Controls.Add(this.myMeetingStartLabel);
      this.mySignupGroupBox.Controls.Add(this.myMeetingStartHourComboBox);
      this.mySignupGroupBox.Location = new System.Drawing.Point(6, 279);
      this.mySignupGroupBox.Name = "mySignupGroupBox";
      this.mySignupGroupBox.Size = new System.Drawing.Size(749, 143);
      this.mySignupGroupBox.TabIndex = 27;
      this.mySignupGroupBox.TabStop = false;
      this.mySignupGroupBox.Text = "Sign up for transportation";
      // 
      // myDirectionLabel
      // 
      this.myDirectionLabel.AutoSize = true;
      this.myDirectionLabel.Location = new System.Drawing.Point(6, 84);
      this.myDirectionLabel.Name = "myDirectionLabel";
      this.myDirectionLabel.Size = new System.Drawing.Size(49, 13);
      this.myDirectionLabel.TabIndex = 52;
      this.myDirectionLabel.Text = "Direction";
      // 
      // myMeetingOverMinuteComboBox
      // 
      this.myMeetingOverMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.myMeetingOverMinuteComboBox.FormattingEnabled = true;
      this.myMeetingOverMinuteComboBox.Location = new System.Drawing.Point(571, 50);
      this.myMeetingOverMinuteComboBox.Name = "myMeetingOverMinuteComboBox";
      this.myMeetingOverMinuteComboBox.Size = new System.Drawing.Size(49, 21);
      this.myMeetingOverMinuteComboBox.TabIndex = 44;
      // 
      // myMeetingOverLabel
      // 
      this.myMeetingOverLabel.AutoSize = true;
      this.myMeetingOverLabel.Location = new System.Drawing.Point(288, 53);
      this.myMeetingOverLabel.Name = "myMeetingOverLabel";
      this.myMeetingOverLabel.Size = new System.Drawing.Size(69, 13);
      this.myMeetingOverLabel.TabIndex = 43;
      this.myMeetingOverLabel.Text = "Meeting over";
      // 
      // myMeetingOverHourComboBox
      // 
      this.myMeetingOverHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.myMeetingOverHourComboBox.FormattingEnabled = true;
      this.myMeetingOverHourComboBox.Location = new System.Drawing.Point(499, 50);
      this.myMeetingOverHourComboBox.Name = "myMeetingOverHourComboBox";
      this.myMeetingOverHourComboBox.Size = new System.Drawing.Size(66, 21);
      this.myMeetingOverHourComboBox.TabIndex = 42;
      // 
      // closeButton
      // 
      this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.closeButton.Location = new System.Drawing.Point(698, 714);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new System.Drawing.Size(75, 23);
      this.closeButton.TabIndex = 5;
      this.closeButton.Text = "Close";
      this.closeButton.UseVisualStyleBackColor = true;
      this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
      // 
      // myDirectionComboBox
      // 
      this.myDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.myDirectionComboBox.FormattingEnabled = true;
      this.myDirectionComboBox.Location = new System.Drawing.Point(90, 81);
      this.myDirectionComboBox.Name = "myDirectionComboBox";
      this.myDirectionComboBox.Size = new System.Drawing.Size(121, 21);
      this.myDirectionComboBox.TabIndex = 46;
      this.myDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.myDirectionComboBox_SelectedIndexChanged);
      // 
      // dateDisplay
      // 
      this.dateDisplay.Location = new System.Drawing.Point(6, 6);
      this.dateDisplay.Name = "dateDisplay";
      this.dateDisplay.Size = new System.Drawing.Size(165, 31);
      this.dateDisplay.TabIndex = 2;
      this.dateDisplay.Click += new System.EventHandler(this.dateDisplay_Click);
      // 
      // datePicker
      // 
      this.datePicker.BackColorSelected = System.Drawing.Color.DarkGray;
      this.datePicker.CanSelectWeekends = true;
      this.datePicker.DaySize = new System.Drawing.Size(18, 12);
      this.datePicker.DaysSelection = 0;
      this.datePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.datePicker.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.datePicker.Location = new System.Drawing.Point(6, 44);
      this.datePicker.Margin = new System.Windows.Forms.Padding(4);
      this.datePicker.Name = "datePicker";
      this.datePicker.RectColorMouse = System.Drawing.Color.DarkGray;
      this.datePicker.SelectedDates = ((System.Collections.Generic.IEnumerable<System.DateTime>)(resources.GetObject("datePicker.SelectedDates")));
      this.datePicker.Size = new System.Drawing.Size(149, 100);
      this.datePicker.TabIndex = 0;
      this.datePicker.VacationSelection = 12;
      // 
      // myMeetingOverDateTextBox
      // 
      this.myMeetingOverDateTextBox.Location = new System.Drawing.Point(373, 51);
      this.myMeetingOverDateTextBox.Name = "myMeetingOverDateTextBox";
      this.myMeetingOverDateTextBox.SelectedDate = new System.DateTime(2010, 12, 22, 0, 0, 0, 0);
      this.myMeetingOverDateTextBox.Size = new System.Drawing.Size(120, 20);
      this.myMeetingOverDateTextBox.TabIndex = 45;
      // 
      // myMeetingStartDateTextBox
      // 
      this.myMeetingStartDateTextBox.Location = new System.Drawing.Point(373, 20);
      this.myMeetingStartDateTextBox.Name = "myMeetingStartDateTextBox";
      this.myMeetingStartDateTextBox.SelectedDate = new System.DateTime(2010, 12, 22, 0, 0, 0, 0);
      this.myMeetingStartDateTextBox.Size = new System.Drawing.Size(120, 20);
      this.myMeetingStartDateTextBox.TabIndex = 41;
      // 
      // tripReturnDateTextBox
      // 
      this.tripReturnDateTextBox.Location = new System.Drawing.Point(574, 21);
      this.tripReturnDateTextBox.Name = "tripReturnDateTextBox";
      this.tripReturnDateTextBox.SelectedDate = new System.DateTime(2010, 12, 22, 0, 0, 0, 0);
      this.tripReturnDateTextBox.Size = new System.Drawing.Size(91, 20);
      this.tripReturnDateTextBox.TabIndex = 39;
      // 
      // tripArrivalDateTextBox
      // 
      this.tripArrivalDateTextBox.Location = new System.Drawing.Point(291, 20);
      this.tripArrivalDateTextBox.Name = "tripArrivalDateTextBox";
      this.tripArrivalDateTextBox.SelectedDate = new System.DateTime(2010, 12, 22, 0, 0, 0, 0);
      this.tripArrivalDateTextBox.Size = new System.Drawing.Size(91, 21);
      this.tripArrivalDateTextBox.TabIndex = 37;
      // 
      // TripPlanningControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.closeButton);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.tripGroupBox);
      this.Name = "TripPlanningControl";
      this.Size = new System.Drawing.Size(782, 740);
      this.tripGroupBox.ResumeLayout(false);
      this.tripGroupBox.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.findTabPage.ResumeLayout(false);
      this.findTabPage.PerformLayout();
      this.myTripsTabPage.ResumeLayout(false);
      this.myTripsTabPage.PerformLayout();
      this.mySignupGroupBox.ResumeLayout(false);
      this.mySignupGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Controls created by InitializeComponent. The prefixes find, my and trip mark the search tab,
    /// the own-trips tab and the shared trip panel.
    /// </summary>
    private System.Windows.Forms.Button searchButton;
    private System.Windows.Forms.Label findToLabel;
    private System.Windows.Forms.ComboBox findToComboBox;
    private System.Windows.Forms.Label findFromLabel;
    private System.Windows.Forms.ComboBox findFromComboBox;
    /// <summary>
    /// Shows today's date; clicking it selects today in the date picker.
    /// </summary>
    private TodayDisplay dateDisplay;
    private System.Windows.Forms.ListView findNeedTransportListView;
    private System.Windows.Forms.ColumnHeader findNeedTransportationName;
    private System.Windows.Forms.ColumnHeader findNeedTransportationMeetingStart;
    private System.Windows.Forms.Label findDriversLabel;
    private System.Windows.Forms.ListView findDriversListView;
    private System.Windows.Forms.ColumnHeader findDriversName;
    private System.Windows.Forms.ColumnHeader findDriversArrival;
    private System.Windows.Forms.ColumnHeader findDriversTo;
    private System.Windows.Forms.Label findNeedTransportLabel;
    private System.Windows.Forms.Button findInviteButton;
    private System.Windows.Forms.Button findRegisterDriverButton;
    private System.Windows.Forms.Button findReserveOnewayButton;
    private System.Windows.Forms.ColumnHeader findDriversFrom;
    private System.Windows.Forms.GroupBox tripGroupBox;
    private System.Windows.Forms.Label tripHomeAtLabel;
    private System.Windows.Forms.Label tripLeavingAtLabel;
    private System.Windows.Forms.Label tripDurationLabel;
    private System.Windows.Forms.ComboBox tripDurationHourComboBox;
    private System.Windows.Forms.ComboBox tripReturnHourComboBox;
    private System.Windows.Forms.Label tripReturnLabel;
    private System.Windows.Forms.Label tripOutFreeSeatsLabel;
    private System.Windows.Forms.Label tripCompanionsOutLabel;
    private System.Windows.Forms.ListBox tripOutCompanionsListBox;
    private System.Windows.Forms.TextBox tripDriverTextBox;
    private System.Windows.Forms.Button tripCancelButton;
    private System.Windows.Forms.TextBox tripRemarksTextBox;
    private System.Windows.Forms.Label tripRemarksLabel;
    private System.Windows.Forms.Label tripSeatsLabel;
    private System.Windows.Forms.ComboBox tripSeatsComboBox;
    private System.Windows.Forms.Label tripArrivalLabel;
    private System.Windows.Forms.Label tripToLabel;
    private System.Windows.Forms.ComboBox tripArrivalHourComboBox;
    private System.Windows.Forms.ComboBox tripToComboBox;
    private System.Windows.Forms.Label tripFromLabel;
    private System.Windows.Forms.Label tripDriverLabel;
    private System.Windows.Forms.ComboBox tripFromComboBox;
    private System.Windows.Forms.Button myRegisterAsDriverButton;
    private System.Windows.Forms.Label myNeedTransportationLabel;
    private System.Windows.Forms.ListView myNeedListView;
    private System.Windows.Forms.ColumnHeader myNeedTo;
    private System.Windows.Forms.ColumnHeader myNeedArrival;
    private System.Windows.Forms.Label myRegisteredTripsLabel;
    private System.Windows.Forms.ListView myRegisteredTripsListView;
    private System.Windows.Forms.ColumnHeader myRegisteredDriver;
    private System.Windows.Forms.ColumnHeader myRegisteredFrom;
    private System.Windows.Forms.ColumnHeader myRegisteredTo;
    private System.Windows.Forms.ColumnHeader myRegisteredArrival;
    private System.Windows.Forms.ColumnHeader myRegisteredFree;
    private System.Windows.Forms.ColumnHeader findNeedTransportationWaiting;
    private System.Windows.Forms.Button tripSaveButton;
    private System.Windows.Forms.Button mySignUpButton;
    private System.Windows.Forms.Label myMeetingStartLabel;
    private System.Windows.Forms.Label myToLabel;
    private System.Windows.Forms.Label myFromLabel;
    private System.Windows.Forms.ComboBox myMeetingStartHourComboBox;
    private System.Windows.Forms.ComboBox myToComboBox;
    private System.Windows.Forms.ComboBox myFromComboBox;
    private System.Windows.Forms.ColumnHeader myNeedFrom;
    private System.Windows.Forms.ComboBox myMeetingStartMinuteComboBox;
    private System.Windows.Forms.ComboBox tripReturnMinuteComboBox;
    private System.Windows.Forms.ComboBox tripDurationMinuteComboBox;
    private System.Windows.Forms.ComboBox tripArrivalMinuteComboBox;
    private System.Windows.Forms.Button myLeaveButton;
    private DateTextBox tripReturnDateTextBox;
    private DateTextBox tripArrivalDateTextBox;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage findTabPage;
    private System.Windows.Forms.TabPage myTripsTabPage;
    private System.Windows.Forms.GroupBox mySignupGroupBox;
    private DateTextBox myMeetingStartDateTextBox;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.Button myCancelRequestButton;
    private System.Windows.Forms.ColumnHeader myNeedDate;
    private System.Windows.Forms.ColumnHeader findNeedTransportationDate;
    private System.Windows.Forms.Label tripHomeFreeSeatsLabel;
    private System.Windows.Forms.Label tripCompanionsHomeLabel;
    private System.Windows.Forms.ListBox tripHomeCompanionsListBox;
    private System.Windows.Forms.ColumnHeader findNeedTransportationFrom;
    private System.Windows.Forms.ColumnHeader findNeedTransportationTo;
    private System.Windows.Forms.ColumnHeader findDriversFree;
    private System.Windows.Forms.Button findReserveRoundtripButton;
    private System.Windows.Forms.ColumnHeader findDriversDeparture;
    private System.Windows.Forms.ColumnHeader findNeedTransportationMeetingEnd;
    private System.Windows.Forms.ColumnHeader myNeedReturn;
    private System.Windows.Forms.ComboBox myMeetingOverMinuteComboBox;
    private DateTextBox myMeetingOverDateTextBox;
    private System.Windows.Forms.Label myMeetingOverLabel;
    private System.Windows.Forms.ComboBox myMeetingOverHourComboBox;
    private System.Windows.Forms.ColumnHeader myRegisteredDeparture;
    private System.Windows.Forms.Label myDirectionLabel;
    private System.Windows.Forms.ComboBox tripDirectionComboBox;
    private System.Windows.Forms.Label directionLabel;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ComboBox myDirectionComboBox;
    #endregion
  }
}
