/*
 * Shows either the time elapsed since a UTC moment or the time left until a deadline, as hh:mm:ss.
 * Every live instance is kept in a static list, and one shared 500 ms timer runs while the list is
 * non-empty. Each tick recomputes every value and raises ValueChanged. Dispose must be called to
 * leave the list, and removing the last instance stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using System.Timers;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class TimeValue : DataValue
    {
        static List<TimeValue> timevalues;
        static System.Timers.Timer invalidatetimer;

        bool countdown;
        DateTime datetime;
        AnchorStyles anchor;

        string value = string.Empty;

        static TimeValue()
        {
            timevalues = new List<TimeValue>();
            invalidatetimer = new System.Timers.Timer();
            invalidatetimer.AutoReset = true;
            invalidatetimer.Elapsed += WorkerWrapper.PrepareTimerElapsed( new ElapsedEventHandler( invalidatetimer_Elapsed ) );
            invalidatetimer.Interval = 500;
        }

        private static void invalidatetimer_Elapsed( object sender, ElapsedEventArgs e )
        {
            // Iterates a copy so a Dispose during a tick cannot change the list under the loop.
            foreach (TimeValue val in timevalues.ToArray())
                val.OnValueChanged();
        }

        private static void RegisterTimeValue(TimeValue tv)
        {
            using (ZyLock.Lock( timevalues, "-" ))
            {
                timevalues.Add(tv);

                if (timevalues.Count == 1)
                    invalidatetimer.Start();
            }

        }
        private static void UnregisterTimeValue(TimeValue tv)
        {
            using (ZyLock.Lock( timevalues, "-" ))
            {
                timevalues.Remove(tv);

                if (timevalues.Count == 0)
                    invalidatetimer.Stop();
            }
        }



        public override AnchorStyles Anchor
        {
            get { return anchor; }
        }

        public override string Value
        {
            get { return value; }
        }


        private TimeValue( AnchorStyles anchor )
        {
            this.anchor = anchor;
            RegisterTimeValue(this);
        }

        /// <summary>
        /// now is compared with DateTime.UtcNow, so it is expected in UTC.
        /// </summary>
        public TimeValue(AnchorStyles anchor, DateTime now)
            :this(anchor)
        {
            this.datetime = now;
            countdown = false;
            this.SetValue();
        }
        public TimeValue(AnchorStyles anchor, int countdownseconds)
            :this(anchor)
        {
            // Stores the deadline; for example, 90 seconds shows 00:01:30 at once and counts down
            // to 00:00:00.
            this.datetime = DateTime.UtcNow.AddSeconds(countdownseconds);
            countdown = true;
            this.SetValue();
        }


        public override void Dispose()
        {
            base.Dispose();
            UnregisterTimeValue(this);
        }

        protected override void OnValueChanged()
        {
            this.SetValue();
            base.OnValueChanged();
        }

        private void SetValue()
        {
            TimeSpan ts;
            if (!countdown) ts = DateTime.UtcNow - datetime;
            else ts = datetime - DateTime.UtcNow;

            // Negative spans, such as a passed deadline, show as 00:00:00.
            if (ts.TotalSeconds < 0)
                ts = new TimeSpan(0, 0, 0);


            // Uses the Hours component, which excludes whole days: 1 day 2 hours 5 minutes shows
            // as 02:05:00.
            this.value = string.Format("{0}:{1}:{2}", Prepare(ts.Hours), Prepare(ts.Minutes), Prepare(ts.Seconds));
        }

        /// <summary>
        /// Pads to two digits: 7 gives "07", and 42 stays "42".
        /// </summary>
        private string Prepare(int i)
        {
            if (i < 10)
                return "0" + i.ToString();
            else
                return i.ToString();
        }
    }
}
