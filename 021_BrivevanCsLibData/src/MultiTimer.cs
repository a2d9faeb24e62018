/*
 * Schedules callbacks at a set of absolute UTC times using one non-repeating System.Timers.Timer.
 * The earliest pending time is held as the current trigger and later times wait in a sorted list.
 * Add, AddRange and Remove keep the current trigger no later than any listed time, and they re-arm
 * the timer whenever it changes. When the timer fires and the current trigger is still in the
 * future, the timer is simply re-armed. Otherwise the next listed time is promoted and the elapsed
 * event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Brivevan.Cs.Lib.Data
{
	public class MultiTimer
	{
		private DateTime? currentTriggerDateTime;
		private List<DateTime> triggerDateTimes = new List<DateTime>();
		private Timer timer;

		public DateTime? CurrentTriggerDateTime
		{
			get { return currentTriggerDateTime; }
		}
		public event ElapsedEventHandler elapsed = null;

		public MultiTimer()
		{
			timer = new Timer();
			// AutoReset is off because each arming covers a single trigger; Activate re-arms for
			// the next one.
			timer.AutoReset = false;
			timer.Elapsed += WorkerWrapper.PrepareTimerElapsed(new ElapsedEventHandler(timer_Elapsed)).Invoke;
		}

		private void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// This happens when Activate capped the wait, so the timer re-arms for the remaining
			// time without raising elapsed.
			if (currentTriggerDateTime != null && currentTriggerDateTime.Value > DateTime.UtcNow)
			{
				Activate();
				return;
			}

			if (triggerDateTimes.Count > 0)
			{
				currentTriggerDateTime = triggerDateTimes.First();
				triggerDateTimes.RemoveAt(0);
				Activate();
			}
			else
			{
				currentTriggerDateTime = null;
			}

			elapsed(this, e);
		}

		public void Reset()
		{
			timer.Enabled = false;
			currentTriggerDateTime = null;
			triggerDateTimes.Clear();
		}

		public void Add(DateTime newTriggerDateTime)
		{
			if (currentTriggerDateTime == null)
			{
				currentTriggerDateTime = newTriggerDateTime;
				Activate();
			}
			else
			{
				if (newTriggerDateTime.CompareTo(currentTriggerDateTime.Value) < 0)
				{
					// Inserting at the front keeps the list sorted, because the old current
					// trigger was no later than every listed time.
					triggerDateTimes.Insert(0, currentTriggerDateTime.Value);
					currentTriggerDateTime = newTriggerDateTime;
					Activate();
				}
				else
				{
					// A time equal to the current trigger or already in the list is ignored, so
					// the list stays free of duplicates.
					if (!triggerDateTimes.Contains(newTriggerDateTime) && !newTriggerDateTime.Equals(currentTriggerDateTime.Value))
					{
						triggerDateTimes.Add(newTriggerDateTime);
						triggerDateTimes.Sort();
					}
				}
			}
		}

		public void AddRange(IEnumerable<DateTime> newTriggerDateTimes)
		{
			triggerDateTimes.AddRange(newTriggerDateTimes);
			triggerDateTimes = new List<DateTime>(triggerDateTimes.Distinct());
			triggerDateTimes.Sort();

			DateTime leadingNewTriggerDateTime = triggerDateTimes.First();

			if (currentTriggerDateTime == null)
			{
				currentTriggerDateTime = leadingNewTriggerDateTime;
				triggerDateTimes.RemoveAt(0);
				Activate();
			}
			else
			{
				// Example: current 10:00 with list {11:00}, plus {9:00, 11:00}, gives current 9:00
				// and list {10:00, 11:00}.
				if (leadingNewTriggerDateTime.CompareTo(currentTriggerDateTime.Value) < 0)
				{
					triggerDateTimes.Add(currentTriggerDateTime.Value);
					currentTriggerDateTime = leadingNewTriggerDateTime;
					triggerDateTimes.RemoveAt(0);
					triggerDateTimes.Sort();
					Activate();
				}
				else
				{
					// The leading time is dropped when it duplicates the current trigger.
					if (leadingNewTriggerDateTime.Equals(currentTriggerDateTime))
					{
						triggerDateTimes.RemoveAt(0);
					}
				}
			}
		}

		private void Activate()
		{
			if (currentTriggerDateTime != null)
			{
				DateTime now = DateTime.UtcNow;
				double interval = (currentTriggerDateTime - now).Value.TotalMilliseconds;
				// Waits are capped at int.MaxValue milliseconds, about 24.8 days. A trigger
				// already in the past gets 1 ms so it fires almost at once; a trigger 10 s ahead
				// gives 10000.
				timer.Interval = interval > 0 ? Math.Min(interval, int.MaxValue) : 1;
				timer.Start();
			}
		}

		public void Remove(DateTime dateTime)
		{
			if (currentTriggerDateTime == null)
			{
				return;
			}

			if (currentTriggerDateTime.Equals(dateTime))
			{
				if (triggerDateTimes.Count > 0)
				{
					currentTriggerDateTime = triggerDateTimes.First();
					triggerDateTimes.RemoveAt(0);
					Activate();
				}
				else
				{
					// Stopping here leaves nothing armed once the last scheduled time is removed.
					timer.Stop();
					currentTriggerDateTime = null;
				}
			}
			else
			{
				triggerDateTimes.Remove(dateTime);
				triggerDateTimes.Sort();
			}
		}
	}
}
