/*
 * A DataValue showing either the time elapsed since a moment or the time left to a deadline, as
 * hh:mm:ss. Every live instance sits in one static list. A shared 500 ms timer runs while that
 * list is non-empty. On each tick it recomputes every instance's text and raises its ValueChanged.
 * An instance stays in the list, and keeps being updated, until it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class TimeValue : DataValue
	{
		private static List<TimeValue> timevalues;
		private static System.Timers.Timer invalidatetimer;

		static TimeValue()
		{
			timevalues = new List<TimeValue>();

			invalidatetimer = new System.Timers.Timer();
			invalidatetimer.AutoReset = true;
			invalidatetimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(invalidatetimer_Elapsed));
			invalidatetimer.Interval = 500;
		}

		private static void invalidatetimer_Elapsed(Object sender, ElapsedEventArgs e)
		{
			foreach (TimeValue tv in timevalues.ToArray())
				tv.OnValueChanged();
		}

		/// <summary>
		/// Under the same lock, the timer starts when the first instance is added and stops when
		/// the last one is removed.
		/// </summary>
		private static void RegisterTimeValue(TimeValue tv)
		{
			using (ZyLock l = ZyLock.Lock(timevalues, "-"))
			{
				timevalues.Add(tv);
				if (timevalues.Count == 1)
					invalidatetimer.Start();
			}
		}

		private static void UnregisterTimeValue(TimeValue tv)
		{
			using (ZyLock l = ZyLock.Lock(timevalues, "-"))
			{
				timevalues.Remove(tv);
				if (timevalues.Count == 0)
					invalidatetimer.Stop();
			}
		}

		bool countdown;
		DateTime datetime;

		String value = String.Empty;

		AnchorStyles anchor;

		#region Constructors
		/// <summary>
		/// Each public constructor chains here, so every instance is registered before its first
		/// value is computed.
		/// </summary>
		private TimeValue(AnchorStyles anchor)
		{
			this.anchor = anchor;
			RegisterTimeValue(this);
		}

		public TimeValue(AnchorStyles anchor, DateTime now)
			: this(anchor)
		{
			datetime = now;
			countdown = false;
			SetValue();
		}

		public TimeValue(AnchorStyles anchor, int countdownseconds)
			: this(anchor)
		{
			// Countdown stores the deadline: 90 seconds shows 00:01:30 at once, then falls to
			// 00:00:00 and stays there, because negative spans are clamped to zero.
			datetime = DateTime.Now.AddSeconds(countdownseconds);
			countdown = true;
			SetValue();
		}

		public override void Dispose()
		{
			base.Dispose();
			UnregisterTimeValue(this);
		}
		#endregion

		public override AnchorStyles Anchor
		{
			get
			{
				return anchor;
			}
		}
		public override String Value
		{
			get
			{
				return value;
			}
		}

		protected override void OnValueChanged()
		{
			SetValue();
			base.OnValueChanged();
		}

		private void SetValue()
		{
			TimeSpan timespan;
			if (!countdown)
				timespan = DateTime.Now - datetime;
			else
				timespan = datetime - DateTime.Now;

			if (timespan.TotalSeconds < 0)
				timespan = new TimeSpan(0, 0, 0);

			// Only the Hours component is shown, so a span of 25 hours displays as 01:00:00.
			value = String.Format("{0}:{1}:{2}", Prepare(timespan.Hours), Prepare(timespan.Minutes), Prepare(timespan.Seconds));
		}

		private String Prepare(int i)
		{
			if (i < 10)
				return "0" + i;
			else
				return i.ToString();
		}
	}
}
