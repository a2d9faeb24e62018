/*
 * Represents one user's time period by its begin and end, and orders such periods by begin first,
 * then end.
 */
namespace Brivevan.Cs.Mod.Calendar
{
	public struct CalendarItemDateTime: System.IComparable<CalendarItemDateTime>
	{
		public readonly int UserId;
		private System.DateTime begin;
		private System.DateTime end;
		
		public System.DateTime PeriodBegin {
			get {
				return begin;
			}
		}
		public System.DateTime PeriodEnd {
			get {
				return end;
			}
		}
		public CalendarItemDateTime(int userId, System.DateTime begin, System.DateTime end)
		{
			this.UserId = userId;
			this.begin = begin;
			this.end = end;
		}
		/// <summary>
		/// Ties on begin fall back to end; UserId is ignored, so the same period for two users
		/// compares as 0.
		/// </summary>
		public int CompareTo(CalendarItemDateTime cdt){
			if (begin.Equals(cdt.begin)) {
				return end.CompareTo(cdt.end);
			}
			return begin.CompareTo(cdt.begin);
		}
	}
}
