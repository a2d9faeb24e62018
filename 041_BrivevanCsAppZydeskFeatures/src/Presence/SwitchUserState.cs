/*
 * Plain mutable record of a switch user's state, the time it applied and the work state; all three
 * can be changed after construction.
 */
using System;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
	public class SwitchUserState
	{
		/// <summary>
		/// Both enums use explicit numbers, and LoggedOff has a different value in each (5 and 4),
		/// so values must not be converted between them by number.
		/// </summary>
		public enum State { Unknown = 0, Idle = 1, Wrapup = 2, Busy = 3, Unavailable = 4, LoggedOff = 5 };
		public enum WorkState { Active = 1, Inactive = 2, InactiveQC = 3, LoggedOff = 4, Monitor = 5, Standby = 6, Unknown = 7 };

		private WorkState workstate;
		private DateTime time;
		private State value;

		public WorkState Workstate
		{
			get
			{
				return this.workstate;
			}
			set
			{
				this.workstate = value;
			}
		}

		public DateTime Time
		{
			get
			{
				return this.time;
			}
			set
			{
				this.time = value;
			}
		}

		public State Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
		
		public SwitchUserState(State value, DateTime time, WorkState workstate)
		{
			this.value = value;
			this.time = time;
			this.workstate = workstate;
		}
	}
}
