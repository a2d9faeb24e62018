/*
 * Holds one ride request: the user asking, the from and to locations, a date with a separate
 * Trip.Hour and Trip.Minute, and flags for the return leg and for being a stored, waiting request.
 * Only From and To can change after construction. The explicit CompareTo sorts waiting requests
 * first, then orders by date, hour and minute.
 */
using System;
using System.Linq;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
	public class TripRequest : IComparable<TripRequest>
	{
		private UserBase user;
		private string from;
		private string to;
		private DateTime date;
		private Trip.Hour hour;
		private Trip.Minute minute;
		private bool isReturn;
		private bool isWaiting;

		public int Id { get { return id; } }

		public UserBase User { get { return user; } }

		public string From { get { return from; } set { from = value; } }

		public string To { get { return to; } set { to = value; } }

		public DateTime Date { get { return date; } }

		public Trip.Hour Hour { get { return hour; } }

		public Trip.Minute Minute { get { return minute; } }

		public bool IsReturn { get { return isReturn; } }

		public bool IsWaiting { get { return isWaiting; } }

		/// <summary>
		/// Always set by the constructor; -1 is passed for requests built from match rows, which
		/// have no seeker id.
		/// </summary>
		private int id = -1;

		public TripRequest(int id, UserBase user, string from, string to, DateTime date, Trip.Hour hour, Trip.Minute minute, bool isWaiting, bool isReturn)
		{
			this.id = id;
			this.user = user;
			this.from = from;
			this.to = to;
			this.date = date;
			this.hour = hour;
			this.minute = minute;
			this.isWaiting = isWaiting;
			this.isReturn = isReturn;
		}

		/// <summary>
		/// Reachable only through the IComparable&lt;TripRequest&gt; interface, for example when a
		/// list is sorted. For example, two waiting requests on the same date at 8:30 and 9:00
		/// differ in hour, so the 8:30 one compares as -1 and sorts first.
		/// </summary>
		int IComparable<TripRequest>.CompareTo(TripRequest other)
		{
			if (this.isWaiting == other.isWaiting)
			{
				if (this.Date == other.Date)
				{
					if (this.Hour == other.Hour)
					{
						if (this.Minute == other.Minute)
						{
							return 0;
						}
						else
						{
							return this.Minute.Value < other.Minute.Value ? -1 : 1;
						}
					}
					else
					{
						return this.Hour.Value < other.Hour.Value ? -1 : 1;
					}
				}
				else
				{
					return this.Date.CompareTo(other.Date);
				}
			}
			else
			{
				return this.isWaiting ? -1 : 1;
			}
		}
	}
}
