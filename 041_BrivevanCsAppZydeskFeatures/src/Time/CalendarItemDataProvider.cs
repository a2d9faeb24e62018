/*
 * Supplies per-user calendar data to a grid column and turns those calendar items into a presence
 * status. Periods decides which dates are fetched, and Request reloads a user's CalendarUser
 * through the SQL item provider once its two-minute cache expires. RequestPeriodsShown then strips
 * items from dates that were fetched but not shown. GetStatus builds on Request and keeps a
 * short-lived per-user presence cache under a lock, while CalendarUser update events evict that
 * cache and raise UserUpdated for users that GetStatus has recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    using User = Brivevan.Cs.Mod.User.User;
	public class CalendarItemDataProvider : IGridColumnDataProvider<User, CalendarUser>, IPresenceProvider<User>
	{
		const string logId = "Calendar";

		CalendarItemProvider			sqlItemProvider;
		CalendarItemPainter				painter;
		string												calendar;
		TimeSpan											cachevalid = new TimeSpan(0, 2, 0);
		DateTime[]										periods;
		/// <summary>
		/// Dates the caller asked to show; periods may also hold today, so presence can see current
		/// meetings.
		/// </summary>
		DateTime[]										shownPeriods;
		Dictionary<User, UserPresence>	presenceMap;

		DateTime											lastCleared = DateTime.MinValue;
		/// <summary>
		/// Interval after which GetStatus empties userMap; until GetStatus sees a user again,
		/// update events for that user raise no UserUpdated.
		/// </summary>
		TimeSpan											clearTime = new TimeSpan(0, 5, 0);

		/// <summary>
		/// Maps user IDs back to User objects, because calendar update events carry only an ID.
		/// </summary>
		Dictionary<Int32, User>				userMap;
		

		public TimeSpan CacheValid
		{ 
			get { return cachevalid; }
		}
		public IEnumerable<DateTime> Periods 
		{ 
			get { return periods; }
			set 
			{
				// Today is always fetched even when not shown: showing only yesterday gives
				// shownPeriods [yesterday] and periods [yesterday, today].
				var today = DateTime.Today;
				var hasToday = value.Any( dt => dt.Date == today );

				List<DateTime> dates = new List<DateTime>(value);

				shownPeriods = dates.ToArray();

				if( !hasToday )
					dates.Add( today );

				periods = dates.ToArray();

				PrepareMerge();
			}
		}

		public CalendarItemDataProvider(CalendarItemProvider sqlItemProvider, CalendarItemPainter painter, string calendar)
		{
			this.painter = painter;
			this.sqlItemProvider = sqlItemProvider;
			periods = new DateTime[]{ DateTime.Today };
			presenceMap = new Dictionary<User, UserPresence>();
			userMap = new Dictionary<Int32, User>();

			this.calendar = calendar;
			CalendarUser.CalenderUserUpdated	+= CalendarUser_CalenderUserUpdated;
		}

		public IGridColumnDataProvider<User, CalendarUser> Clone()
		{
			return new CalendarItemDataProvider( sqlItemProvider, painter, calendar );
		}

		public void ClearAll()
		{
			CalendarUser.ClearAll();
		}

		public void PrepareMerge()
		{
			CalendarUser.SetClearOnMerge();
		}

		public CalendarUser Request(User user)
		{
			if ( user == null )
				return null;

			if ( user.TypeName == UsrTypeName.centrex )
				return null;

			var calendarUser = CalendarUser.FromUserID( user.Id );

			var now = DateTime.Now;
			// On a failed load LastRequested keeps its old value, so the next call retries instead
			// of waiting out the cache; the user's items are cleared meanwhile.
			if( ( now - calendarUser.LastRequested ) > cachevalid )
			{
				if( sqlItemProvider.Request( periods, user.Id ) )
				{
					calendarUser.ClearOnMerge();
					calendarUser.LastRequested = now;
				}
				else
					calendarUser.Clear();
			}

			return calendarUser;
		}

		// Make sure we only retreive items from users' calendars that are shown
		public CalendarUser RequestPeriodsShown(User user)
		{
			if( user == null )
				return null;

			var calendarUser = Request( user );

			if (calendarUser != null)
			{
				// Begin by assuming we shouldn't process an entry
				bool exists = false;
				// Only periods missing from shownPeriods, such as today added by the Periods
				// setter, are stripped; dates are compared as day strings, so the time of day is
				// ignored.
				for (int index = 0; index < periods.Count(); index++)
				{
					exists = false;

					string periodDate = periods[index].ToString("dd-MM-yyyy");

					for (int index1 = 0; index1 < shownPeriods.Count(); index1++)
					{
						if (periodDate == shownPeriods[index1].ToString("dd-MM-yyyy"))
						{
							exists = true;
							break;
						}
					}

					if (!exists)
					{
						// Go through calendarItems backwards since removing an item from this collection
						// could cause the application to crash
						for (int index2 = calendarUser.CalendarItemsCount - 1; index2 >= 0; index2--)
						{
							// Only items that begin and end on that date are removed, so an item
							// reaching into a shown date is kept.
							if (calendarUser.SelectAt(index2).PeriodBegin.ToString("dd-MM-yyyy") == periodDate
								&& calendarUser.SelectAt(index2).PeriodEnd.ToString("dd-MM-yyyy") == periodDate)
							{
								calendarUser.RemoveItem(calendarUser.SelectAt(index2));
							}
						}
					}
				}
			}
			return calendarUser;
		}

		public CalendarUser RequestForUpdate(User user)
		{
			return Request( user );
		}

		public CalendarUser RequestForUpdate(User user, GridDataRequestArgs<User> args)
		{
			return Request( user );
		}

		/// <summary>
		/// Row count for the user's expanded cell: the items passing the painter's predicate, or 1
		/// when no calendar user is found.
		/// </summary>
		public int ExpandedLength(User user)
		{
			var calendarUser = CalendarUser.FromUserID( user.Id );

			if( calendarUser != null )
				return calendarUser.CalendarItemsFilterCount( painter.UseItemPredicate );

			return 1;
		}

		public bool HideItem(CalendarItem item)
		{
			return !painter.HasActiveCategory(item);
		}

		public event PresenceAggregator<User>.PresenceEventHandler UserUpdated;

		/// <summary>
		/// Evicts the cached presence so the next GetStatus recomputes it, then notifies listeners
		/// with the user's Dn.
		/// </summary>
		void CalendarUser_CalenderUserUpdated(object sender, CalendarUser.CalendarUserEventArgs e)
		{
			if( UserUpdated != null )
			{
				User user = null;
				using( ZyLock.Lock( presenceMap, "CalendarItemDataProvider.CalendarUser_CalenderUserUpdated (presenceMap)" ) )
				{
					if( userMap.TryGetValue( e.User.UserID, out user ) )
					{
						presenceMap.Remove( user );
					}
				}

				userMap.TryGetValue( e.User.UserID, out user );

				if( user != null )
				{
					UserUpdated(user.Dn);
				}
			}
		}

		/// <summary>
		/// Presence result paired with the time it was computed; GetStatus uses that time to judge
		/// the 15-second reuse window.
		/// </summary>
		class UserPresence
		{
			DateTime			updated;
			PresenceInfo	info;

			public DateTime Updated	{ get { return updated; } }
			public PresenceInfo Info { get { return info; } }

			public UserPresence( DateTime updated, PresenceInfo info )
			{
				this.updated	= updated;
				this.info			= info;
			}
		}

		public PresenceInfo GetStatus(User user)
		{
			if ( user.TypeName == UsrTypeName.centrex )
				return new PresenceInfo( PresenceInfo.PresenceStatus.none, string.Empty );

			try
			{
				using( ZyLock.Lock( presenceMap, "CalendarItemDataProvider.GetStatus (presenceMap)" ) )
				{
					var now					= DateTime.Now;
					bool hasInfo		= false;
					UserPresence up = null;
					bool hasMeeting	= false;
					
					if( presenceMap.ContainsKey( user ) )
					{
						up = presenceMap[user];

						// Valid for 15 seconds
						if( ( now - up.Updated ) < ( new TimeSpan( 0, 0, 15 ) ) )
						{
							hasInfo		= ( up.Info.Status == PresenceInfo.PresenceStatus.away) ; // "Upptagen" status loses appointment info
						}
					}

					// userMap is emptied every five minutes; each GetStatus call re-adds its own
					// user further down.
					if( ( DateTime.Now - lastCleared ) > clearTime )
					{
						userMap.Clear();
						lastCleared = DateTime.Now;
					}
					
					PresenceInfo info = new PresenceInfo( PresenceInfo.PresenceStatus.available, "" );

					var meetings = new List<string>();

					{
						var calendar = Request( user );
						// Only free-time bookings that cover the current moment count, and their
						// subjects become the away message.
						foreach( var item in calendar.CalendarItems )
						{
							// Breakfix 5996
							// Removed sick leave from presence
							if( !item.IsBookFreetime )
								continue;

							// True if we're in a meeting, talking on the phone, etc. I.e.
							// if we're busy - and not "reachable".
							if ( item.Spans( DateTime.Now ) )
								meetings.Add( item.Subject );
						}
					}
					hasMeeting = meetings.Count > 0;			

					// A recent away status also keeps the user away when there is no current
					// meeting.
					if( meetings.Count > 0 | hasInfo )
					{
						info = new PresenceInfo( PresenceInfo.PresenceStatus.away, "" );

						foreach( string a in meetings )
						{
							info.appendMessage( a );
						}
					}

					userMap[user.Id] = user;
					// When away comes only from the cached entry, the entry keeps its original
					// timestamp and so expires 15 seconds after it was first computed: away at
					// t=0, a call at t=10 keeps t=0, and a call at t=16 with no meeting returns
					// available.
					presenceMap[user] = new UserPresence( ( hasInfo && !hasMeeting ) ? up.Updated : DateTime.Now, info );

					return info;
				}
			}
			catch( Exception e )
			{
				// Any failure is logged and reported as status none rather than thrown.
				Log.LogExceptionMiddleLevel( logId, "Features.Time.CalendarItemDataProvider.GetStatus", e );
			}

			return new PresenceInfo( PresenceInfo.PresenceStatus.none, string.Empty );
		}

		public string DisplayName { get { return calendar; } }
	}
}
