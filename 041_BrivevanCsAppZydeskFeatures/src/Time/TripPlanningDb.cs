/*
 * Reads and writes car-sharing trip data through stored procedures run by MsSqlHandler. Each
 * public method pairs a private builder with a parser delegate passed to Request. The builder
 * creates a SqlCommand of type StoredProcedure with named parameters, and the parser maps a
 * DbDataReader to one item of the returned array; nested arrays are flattened lazily. Times go to
 * the database through ToUniversalTime and come back through ToLocalTime, and each time is split
 * into a date plus Trip.Hour and Trip.Minute. DNs in results become UserBase objects through the
 * shared UserBaseProvider, whose OwnUser also decides how ParseMyTrips splits a trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
	/// <summary>
	/// Provides easy acces for TripPlanner data.
	/// </summary>
	public class TripPlanningDb
	{
		/// <summary>
		/// Runs every command built below; each public method goes through its Request with a
		/// matching parser.
		/// </summary>
		private MsSqlHandler sqlHandler;

		/// <summary>
		/// Resolves DNs from result rows into UserBase objects, and supplies OwnUser for the driver
		/// check in ParseMyTrips.
		/// </summary>
		private UserBaseProvider userbaseProvider;

		public TripPlanningDb(MsSqlHandler sqlHandler, UserBaseProvider userbaseProvider)
		{
			this.sqlHandler = sqlHandler;
			this.userbaseProvider = userbaseProvider;
		}

		public string[] GetLocations()
		{
			// ParseLocation takes the first column of the reader as a string, so the procedure's
			// first column must hold the location name.
			return sqlHandler.Request<string>(GetLocationsCommand(), ParseLocation);
		}

		/// <summary>
		/// Saves a trip. When a new trip is saved its ID is returned.
		/// </summary>
		/// <returns>New trip ID or -1 if not a new trip</returns>
		public int SaveTrip(Trip trip)
		{
			// An Id of -1 makes SaveTripCommand call the add procedure, whose new id ParseSaveTrip
			// reads; any other Id runs the update procedure.
			int[] result = sqlHandler.Request<int>(SaveTripCommand(trip), ParseSaveTrip);
			// An existing trip returns its own Id; otherwise the first parsed value is returned,
			// or -1 if nothing came back. For example, Id -1 with result {42} returns 42.
			if (trip.Id > -1)
				return trip.Id;
			else if (result.Length > 0)
				return result[0];
			else
				return -1;
		}

		/// <summary>
		/// Cancels a trip
		/// </summary>
		public void CancelTrip(Trip trip)
		{
			// The parsed value is discarded; InertParser only satisfies the Request signature.
			sqlHandler.Request<int>(CancelTripCommand(trip), InertParser);
		}

		/// <summary>
		/// Find trips
		/// </summary>
		/// <returns>List of found trips</returns>
		public IEnumerable<TripDrive> FindTrips(UserBase user)
		{
			// Looks up the user's trips from local midnight today on. Each result becomes zero,
			// one or two TripDrive legs (see ParseMyTrips), and these are flattened. Because this
			// method uses yield, the query only runs when the caller starts enumerating.
			TripDrive[][] trips = sqlHandler.Request<TripDrive[]>(FindTripsCommand(user.Dn, DateTime.Today), ParseMyTrips);
			foreach (TripDrive[] tds in trips)
				foreach (TripDrive td in tds)
					yield return td;
		}

		/// <summary>
		/// Finds a trip
		/// </summary>
		public Trip[] FindTrips(string from, string to, DateTime start, DateTime end)
		{
			// An empty DN is sent as @usr_dn, and from and to are passed as given, unlike
			// FindPotentialTripRequests, which wraps them in % signs.
			return sqlHandler.Request<Trip>(FindTripsCommand("", start, end, from, to), ParseTrip);
		}

		/// <summary>
		/// Asks the network for a trip.
		/// </summary>
		public void RequestTrip(TripRequest request)
		{
			sqlHandler.Request<int>(RequestTripCommand(request), InertParser);
		}

		/// <summary>
		/// Retrieves trip requests.
		/// </summary>
		public TripRequest[] GetTripRequests(UserBase user, DateTime start, DateTime end, string from, string to)
		{
			return sqlHandler.Request<TripRequest>(GetTripRequestsCommand(user, start, end, from, to), ParseGetTripRequests);
		}

		/// <summary>
		/// Cancels a trip request
		/// </summary>
		public void CancelTripRequest(TripRequest request)
		{
			sqlHandler.Request<int>(CancelTripRequestCommand(request), InertParser);
		}

		/// <summary>
		/// Finds trip requests that are a possible match for a trip.
		/// </summary>
		public IEnumerable<TripRequest> FindPotentialTripRequests(DateTime start, DateTime end, string from, string to)
		{
			// Each match row yields an outbound and a return request (see
			// ParseFindPotentialTripRequests); yield defers the query until enumeration.
			TripRequest[][] result = sqlHandler.Request<TripRequest[]>(FindPotentialTripRequestsCommand("", start, end, from, to), ParseFindPotentialTripRequests);
			foreach (TripRequest[] trs in result)
				foreach (TripRequest tr in trs)
					yield return tr;
		}

		/// <summary>
		/// Leave a trip on the users list.
		/// </summary>
		public void LeaveTrip(UserBase user, TripDrive trip)
		{
			// Differs from ReserveTrip only in the procedure name; the direction of the TripDrive
			// decides @is_return.
			sqlHandler.Request<int>(LeaveTripCommand(user, trip), InertParser);
		}

		/// <summary>
		/// Reserve a trip on the users list.
		/// </summary>
		public void ReserveTrip(UserBase user, TripDrive trip)
		{
			sqlHandler.Request<int>(ReserveTripCommand(user, trip), InertParser);
		}

		public TripGuest[] GetGuests(Trip trip)
		{
			return sqlHandler.Request<TripGuest>(GetGuestsCommand(trip), ParseGetGuests);
		}

		private SqlCommand GetGuestsCommand(Trip trip)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_get_guests");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@trip_id", trip.Id);
			command.Parameters.AddWithValue("@guest_usr_dn", "");

			return command;
		}

		private SqlCommand LeaveTripCommand(UserBase user, TripDrive trip)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_del_guest");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@trip_id", trip.Trip.Id);
			command.Parameters.AddWithValue("@guest_dn", user.Dn);
			// True for the Homebound leg and false for the Outbound leg, so the booking is tied to
			// one direction of the trip.
			command.Parameters.AddWithValue("@is_return", trip.DriveDirection == TripDrive.Direction.Homebound);
			
			return command;
		}

		private SqlCommand ReserveTripCommand(UserBase user, TripDrive trip)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_add_guest");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@trip_id", trip.Trip.Id);
			command.Parameters.AddWithValue("@guest_dn", user.Dn);
			command.Parameters.AddWithValue("@is_return", trip.DriveDirection == TripDrive.Direction.Homebound);

			return command;
		}

		private SqlCommand FindPotentialTripRequestsCommand(string dn, DateTime start, DateTime end, string from, string to)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_get_matches");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@usr_dn", dn);
			// Wrapped in % on both sides, the wildcard form SQL LIKE uses; for example, "berg" is
			// sent as "%berg%".
			command.Parameters.AddWithValue("@from_location", "%" + from + "%");
			command.Parameters.AddWithValue("@to_location", "%" + to + "%");
			// Local times are converted to UTC here and converted back with ToLocalTime when rows
			// are parsed.
			command.Parameters.AddWithValue("@start_datetime", start.ToUniversalTime());
			command.Parameters.AddWithValue("@end_datetime", end.ToUniversalTime());

			return command;
		}

		private SqlCommand CancelTripRequestCommand(TripRequest request)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_del_seeker");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@seeker_id", request.Id);

			return command;
		}

		/// <summary>
		/// Turns one match row into a pair of unsaved requests with id -1 and isWaiting false. The
		/// first goes outbound from city to location at the row's start time, and the second
		/// returns from location to city at its end time. For example, a start of 08:30 and an end
		/// of 17:15 local give hour 8, minute 30 for the first request and hour 17, minute 15 for
		/// the second.
		/// </summary>
		private TripRequest[] ParseFindPotentialTripRequests(DbDataReader reader)
		{
			int dnOrd = reader.GetOrdinal("dn");
			int cityOrd = reader.GetOrdinal("city");
			int subjectOrd = reader.GetOrdinal("subject");
			int startOrd = reader.GetOrdinal("startdatetime");
			int endOrd = reader.GetOrdinal("enddatetime");
			int locationOrd = reader.GetOrdinal("location");

			UserBase user = userbaseProvider.GetUserBaseFromDn(reader.GetString(dnOrd));
			string city = reader.GetString(cityOrd);
			string location = reader.GetString(locationOrd);
			// Converted back to local time before the hour and minute are taken, so these match
			// what the user entered.
			DateTime startTime = reader.GetDateTime(startOrd).ToLocalTime();
			DateTime endTime = reader.GetDateTime(endOrd).ToLocalTime();

			return new TripRequest[] { 
				new TripRequest( -1, user, city, location, startTime.Date, Trip.Hour.FromInt(startTime.Hour), Trip.Minute.FromInt(startTime.Minute), false, false),
			    new TripRequest( -1, user, location, city, endTime.Date, Trip.Hour.FromInt(endTime.Hour), Trip.Minute.FromInt(endTime.Minute), false, true),
			};

		}
		/// <summary>
		/// Builds a stored request with its seeker id and isWaiting true; the arrive time is split
		/// into a date, hour and minute.
		/// </summary>
		private TripRequest ParseGetTripRequests(DbDataReader reader)
		{
			int idOrd = reader.GetOrdinal("seeker_id");
			int dnOrd = reader.GetOrdinal("seeker_usr_dn");
			int fromOrd = reader.GetOrdinal("from_location");
			int toOrd = reader.GetOrdinal("to_location");
			int dateOrd = reader.GetOrdinal("arrive_datetime");
			int returnOrd = reader.GetOrdinal("is_return");

			int id = reader.GetInt32(idOrd);
			UserBase user = userbaseProvider.GetUserBaseFromDn(reader.GetString(dnOrd));
			string from = reader.GetString(fromOrd);
			string to = reader.GetString(toOrd);
			DateTime date = reader.GetDateTime(dateOrd).ToLocalTime();
			// important to get it this way. (-1 != DbNull)
			object ob = reader.GetValue(returnOrd);
			// A DBNull in this column fails the cast instead of reading as false.
			bool isReturn = (bool)ob;

			return new TripRequest(id, user, from, to, date.Date, Trip.Hour.FromInt(date.Hour), Trip.Minute.FromInt(date.Minute), true, isReturn);
		}

		private SqlCommand GetTripRequestsCommand(UserBase user, DateTime start, DateTime end, string from, string to)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_get_seekers");
			command.CommandType = CommandType.StoredProcedure;

			// A null user is sent as an empty DN.
			if (user == null)
				command.Parameters.AddWithValue("@usr_dn", "");
			else
				command.Parameters.AddWithValue("@usr_dn", user.Dn);
			command.Parameters.AddWithValue("@start_datetime", start.ToUniversalTime());
			command.Parameters.AddWithValue("@end_datetime", end.ToUniversalTime());
			command.Parameters.AddWithValue("@from_location", from);
			command.Parameters.AddWithValue("@to_location", to);

			return command;
		}

		private SqlCommand RequestTripCommand(TripRequest request)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_add_seeker");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@seeker_usr_dn", request.User.Dn);
			command.Parameters.AddWithValue("@from_location", request.From);
			command.Parameters.AddWithValue("@to_location", request.To);
			// The date plus Hour and Minute rebuilds the local arrival time, for example Hour 7
			// and Minute 45 give 07:45 on the request's date, which is then converted to UTC.
			command.Parameters.AddWithValue("@arrive_datetime", request.Date.AddHours(request.Hour.Value).AddMinutes(request.Minute.Value).ToUniversalTime());
			// -1 is sent as the seeker id of a request that does not exist yet.
			command.Parameters.AddWithValue("@seeker_id", -1);
			command.Parameters.AddWithValue("@is_return", request.IsReturn);

			return command;
		}

		private SqlCommand CancelTripCommand(Trip trip)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_del_trip");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@trip_id", trip.Id);

			return command;
		}

		/// <summary>
		/// FindTrips passes DateTime.Today, which is local midnight, converted to UTC here.
		/// </summary>
		private SqlCommand FindTripsCommand(string dn, DateTime from)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_get_user_trips");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@usr_dn", dn);
			command.Parameters.AddWithValue("@start_datetime", from.ToUniversalTime());

			return command;
		}

		private SqlCommand FindTripsCommand(string dn, DateTime start, DateTime end, string from, string to)
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_get_trips");
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@usr_dn", dn);
			command.Parameters.AddWithValue("@start_datetime", start.ToUniversalTime());
			command.Parameters.AddWithValue("@end_datetime", end.ToUniversalTime());
			command.Parameters.AddWithValue("@from_location", from);
			command.Parameters.AddWithValue("@to_location", to);

			return command;
		}

		/// <summary>
		/// Maps is_return to a direction, true to Homebound and false to Outbound, and resolves the
		/// guest DN to a UserBase.
		/// </summary>
		private TripGuest ParseGetGuests(DbDataReader reader)
		{
			int dnOrd = reader.GetOrdinal("guest_usr_dn");
			int isRetOrd = reader.GetOrdinal("is_return");
			object obj = reader.GetValue(isRetOrd);
			bool isRet = (bool)obj;
			
			return new TripGuest()
			{
				user = userbaseProvider.GetUserBaseFromDn(reader.GetString(dnOrd)),
				direction = isRet ? TripDrive.Direction.Homebound : TripDrive.Direction.Outbound
			};
		}

		/// <summary>
		/// Shared by CancelTrip, RequestTrip, CancelTripRequest, LeaveTrip and ReserveTrip, whose
		/// results are all ignored.
		/// </summary>
		private int InertParser(DbDataReader reader)
		{
			// we need to return something
			// doesn't matter what->ignored
			return -1;
		}

		/// <summary>
		/// Reads one trip row the same way ParseTrip does, then chooses which legs to return. If
		/// OwnUser is the driver, it returns one TripDrive for each leg that has a time: outbound
		/// when arrive_datetime is set and homebound when return_datetime is set, giving 0 to 2
		/// items. For any other driver, is_return picks the single leg, which is returned only if
		/// that leg has a time.
		/// </summary>
		private TripDrive[] ParseMyTrips(DbDataReader reader)
		{
			int tripIdOrd = reader.GetOrdinal("trip_id");
			int driverOrd = reader.GetOrdinal("driver_usr_dn");
			int fromOrd = reader.GetOrdinal("from_location");
			int toOrd = reader.GetOrdinal("to_location");
			int seatsOrd = reader.GetOrdinal("seats");
			int freeSeatsOutOrd = reader.GetOrdinal("free_seats_out");
			int freeSeatsReturnOrd = reader.GetOrdinal("free_seats_return");
			int arriveOrd = reader.GetOrdinal("arrive_datetime");
			int returnOrd = reader.GetOrdinal("return_datetime");
			int durationOrd = reader.GetOrdinal("duration_minutes");
			int remarksOrd = reader.GetOrdinal("remarks");
			int isReturnOrd = reader.GetOrdinal("is_return");

			int tripId = reader.GetInt32(tripIdOrd);
			string driverDn = reader.GetString(driverOrd);
			string from = reader.GetString(fromOrd);
			string to = reader.GetString(toOrd);
			int seats = reader.GetInt32(seatsOrd);
			int freeSeatsOut = reader.GetInt32(freeSeatsOutOrd);
			int freeSeatsReturn = reader.GetInt32(freeSeatsReturnOrd);
			DateTime arriveDateTime = DateTime.MinValue;
			Trip.Hour arrivalHour = null;
			Trip.Minute arrivalMinute = null;
			// A NULL time leaves the hour and minute null and the date at DateTime.MinValue; the
			// null hour later marks the leg as absent.
			if (!reader.IsDBNull(arriveOrd))
			{
				arriveDateTime = reader.GetDateTime(arriveOrd).ToLocalTime();
				arrivalHour = Trip.Hour.FromInt(arriveDateTime.Hour);
				arrivalMinute = Trip.Minute.FromInt(arriveDateTime.Minute);
			}
			DateTime returnDateTime = DateTime.MinValue;
			Trip.Hour returnHour = null;
			Trip.Minute returnMinute = null;
			if (!reader.IsDBNull(returnOrd))
			{
				returnDateTime = reader.GetDateTime(returnOrd).ToLocalTime();
				returnHour = Trip.Hour.FromInt(returnDateTime.Hour);
				returnMinute = Trip.Minute.FromInt(returnDateTime.Minute);
			}
			// For example, 135 minutes gives 2 hours and 15 minutes.
			int durationInMinutes = reader.GetInt32(durationOrd);
			int duration_h = durationInMinutes / 60;
			int duration_m = durationInMinutes % 60;
			string remarks = reader.GetString(remarksOrd);

			UserBase driver = userbaseProvider.GetUserBaseFromDn(driverDn);
			// Only the date part is kept here; the time of day is carried by the Hour and Minute
			// values.
			DateTime arriveDateTimeDate = arriveDateTime.Date;
			DateTime returnDateTimeDate = returnDateTime.Date;

			// Both guest lists start empty here.
			Trip trip = new Trip(driver, from, to, seats, freeSeatsOut, freeSeatsReturn,
				arriveDateTimeDate, arrivalHour, arrivalMinute,
				new List<UserBase>(), new List<UserBase>(),
				Trip.Hour.FromInt(duration_h), Trip.Minute.FromInt(duration_m),
				returnDateTimeDate, returnHour, returnMinute, remarks, tripId);

			// The driver gets every leg they offer, while a rider gets only the leg named in the
			// row.
			if (driver == userbaseProvider.OwnUser)
			{
				TripDrive tripOut = null;
				TripDrive tripReturn = null;
				if (arrivalHour != null)
				{
					tripOut = new TripDrive(trip, TripDrive.Direction.Outbound);
				}

				if (returnHour != null)
				{
					tripReturn = new TripDrive(trip, TripDrive.Direction.Homebound);
				}
				if (tripOut != null && tripReturn != null)
					return new TripDrive[] { tripOut, tripReturn };
				else if (tripOut != null)
					return new TripDrive[] { tripOut };
				else if (tripReturn != null)
					return new TripDrive[] { tripReturn };

				return new TripDrive[0];
			}
			else
			{
				// This column is read only for other drivers' trips; the cast fails on DBNull.
				object obj = reader.GetValue(isReturnOrd);
				bool isRet = (bool)obj;

				if (isRet)
				{
					if (returnHour != null)
						return new TripDrive[] { new TripDrive(trip, TripDrive.Direction.Homebound) };
				}
				else
				{
					if (arrivalHour != null)
						return new TripDrive[] { new TripDrive(trip, TripDrive.Direction.Outbound) };

				}
				return new TripDrive[0];
			}

		}

		/// <summary>
		/// Reads the same columns as ParseMyTrips, except is_return, and returns the whole Trip
		/// without splitting it into legs.
		/// </summary>
		private Trip ParseTrip(DbDataReader reader)
		{
			int tripIdOrd = reader.GetOrdinal("trip_id");
			int driverOrd = reader.GetOrdinal("driver_usr_dn");
			int fromOrd = reader.GetOrdinal("from_location");
			int toOrd = reader.GetOrdinal("to_location");
			int seatsOrd = reader.GetOrdinal("seats");
			int freeSeatsOutOrd = reader.GetOrdinal("free_seats_out");
			int freeSeatsReturnOrd = reader.GetOrdinal("free_seats_return");
			int arriveOrd = reader.GetOrdinal("arrive_datetime");
			int returnOrd = reader.GetOrdinal("return_datetime");
			int durationOrd = reader.GetOrdinal("duration_minutes");
			int remarksOrd = reader.GetOrdinal("remarks");

			int tripId = reader.GetInt32(tripIdOrd);
			string driverDn = reader.GetString(driverOrd);
			string from = reader.GetString(fromOrd);
			string to = reader.GetString(toOrd);
			int seats = reader.GetInt32(seatsOrd);
			int freeSeatsOut = reader.GetInt32(freeSeatsOutOrd);
			int freeSeatsReturn = reader.GetInt32(freeSeatsReturnOrd);
			DateTime arriveDateTime = DateTime.MinValue;
			Trip.Hour arrivalHour = null;
			Trip.Minute arrivalMinute = null;
			if (!reader.IsDBNull(arriveOrd))
			{
				arriveDateTime = reader.GetDateTime(arriveOrd).ToLocalTime();
				arrivalHour = Trip.Hour.FromInt(arriveDateTime.Hour);
				arrivalMinute = Trip.Minute.FromInt(arriveDateTime.Minute);
			}
			DateTime returnDateTime = DateTime.MinValue;
			Trip.Hour returnHour = null;
			Trip.Minute returnMinute = null;
			if (!reader.IsDBNull(returnOrd))
			{
				returnDateTime = reader.GetDateTime(returnOrd).ToLocalTime();
				returnHour = Trip.Hour.FromInt(returnDateTime.Hour);
				returnMinute = Trip.Minute.FromInt(returnDateTime.Minute);
			}
			int durationInMinutes = reader.GetInt32(durationOrd);
			int duration_h = durationInMinutes / 60;
			int duration_m = durationInMinutes % 60;
			string remarks = reader.GetString(remarksOrd);

			UserBase driver = userbaseProvider.GetUserBaseFromDn(driverDn);
			DateTime arriveDateTimeDate = arriveDateTime.Date;
			DateTime returnDateTimeDate = returnDateTime.Date;

			return new Trip(driver, from, to, seats, freeSeatsOut, freeSeatsReturn,
				arriveDateTimeDate, arrivalHour, arrivalMinute,
				new List<UserBase>(), new List<UserBase>(),
				Trip.Hour.FromInt(duration_h), Trip.Minute.FromInt(duration_m),
				returnDateTimeDate, returnHour, returnMinute, remarks, tripId);
		}

		private SqlCommand SaveTripCommand(Trip trip)
		{
			SqlCommand command;
			if (trip.Id == -1)
			{
				command = new SqlCommand("zydesk_travelplanner_add_trip");
				command.Parameters.AddWithValue("@seats", trip.Seats);
			}
			else
			{
				command = new SqlCommand("zydesk_travelplanner_upd_trip");
				command.Parameters.AddWithValue("@trip_id", trip.Id);
			}
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.AddWithValue("@driver_dn", trip.Driver.Dn);
			command.Parameters.AddWithValue("@from_location", trip.From);
			command.Parameters.AddWithValue("@to_location", trip.To);
			// A leg needs both an hour and a minute to be sent as a time; otherwise the parameter
			// value is null.
			if (trip.ArrivalHour != null && trip.ArrivalMinute != null)
				command.Parameters.AddWithValue("@arrive_datetime", BuildDateTime(trip.ArrivalDate, trip.ArrivalHour, trip.ArrivalMinute).ToUniversalTime());
			else
				command.Parameters.AddWithValue("@arrive_datetime", null);
			if (trip.ReturnHour != null && trip.ReturnMinute != null)
				command.Parameters.AddWithValue("@return_datetime", BuildDateTime(trip.ReturnDate, trip.ReturnHour, trip.ReturnMinute).ToUniversalTime());
			else
				command.Parameters.AddWithValue("@return_datetime", null);
			// Sent in whole minutes, the inverse of the split in the parsers; for example, 1 h 20
			// min gives 80.
			command.Parameters.AddWithValue("@duration", trip.DurationHour.Value * 60 + trip.DurationMinute.Value);
			command.Parameters.AddWithValue("@remarks", trip.Remarks);

			return command;
		}

		/// <summary>
		/// Expects one column holding the new id as a decimal and narrows it to int; any other
		/// column count gives -1.
		/// </summary>
		private int ParseSaveTrip(DbDataReader reader)
		{
			if (reader.FieldCount == 1)
			{
				decimal result = reader.GetDecimal(0);
				return (int)result;
			}
			else
				return -1;
		}

		private SqlCommand GetLocationsCommand()
		{
			SqlCommand command = new SqlCommand("zydesk_travelplanner_get_locations");
			command.CommandType = CommandType.StoredProcedure;

			return command;
		}

		private string ParseLocation(DbDataReader reader)
		{
			return reader.GetString(0);
		}

		/// <summary>
		/// For example, a date at midnight with Hour 14 and Minute 5 gives 14:05 on that date,
		/// still in local time.
		/// </summary>
		private DateTime BuildDateTime(DateTime date, Trip.Hour hour, Trip.Minute minute)
		{
			return date.AddHours(hour.Value).AddMinutes(minute.Value);
		}
	}
}
