/*
 * Tracks how long one queued entry has waited, and publishes that wait as localized text plus a
 * flag for passing the service goal. The constructor seeds the elapsed seconds from the queue time
 * and subscribes to a shared timer. Each Elapsed event adds one second, rechecks the goal and
 * rebuilds the text, and property notifications fire only when a value actually changes. CleanUp
 * detaches the handler; until it is called, the timer keeps referencing the model and it keeps
 * ticking.
 */
namespace Brivevan.Cs.Mod.Switch.QueueOverview.Models
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Timers;

    public class QueueChannelModel : INotifyPropertyChanged
    {
        private bool exceededServiceGoal;

        private string durationString;

        private readonly Timer durationTicker;

        private IQueueOverviewLanguage queueLang;

        private TimeSpan _duration;

        public string ZyTag
        {
            get;
            set;
        }

        public DateTime CallTime
        {
            get;
            set;
        }

        public double Duration
        {
            get;
            set;
        }

        public int ServiceGoal
        {
            get;
            set;
        }

        public bool ExceededServiceGoal
        {
            get
            {
                return this.exceededServiceGoal;
            }

            set
            {
                if (this.exceededServiceGoal != value)
                {
                    this.exceededServiceGoal = value;
                    this.OnPropertyChanged("ExceededServiceGoal");
                }
            }
        }

        public string DurationString
        {
            get
            {
                return this.durationString;
            }

            set
            {
                if (this.durationString != value)
                {
                    this.durationString = value;
                    this.OnPropertyChanged("DurationString");
                }
            }
        }

        public QueueChannelModel(string zytag, DateTime lastQueueTime, int serviceGoal, Timer durationTicker, IQueueOverviewLanguage queueLang)
        {
            this.ZyTag = zytag;

            this.CallTime = lastQueueTime;
            this.ServiceGoal = serviceGoal;
            // A queue time in the future gives a zero wait rather than a negative one.
            if (DateTime.Now > lastQueueTime)
            {
                this._duration = DateTime.Now.Subtract(lastQueueTime);
            }
            else
            {
                this._duration = TimeSpan.FromSeconds(0);
            }

            this.Duration = this._duration.TotalSeconds;

            // The comparison is in seconds and strictly greater, so with a goal of 30 an entry at
            // exactly 30 seconds is not yet over the goal.
            this.ExceededServiceGoal = this.Duration > this.ServiceGoal;
            this.queueLang = queueLang;
            this.durationTicker = durationTicker;
            // DurationString stays null until the first tick arrives.
            this.durationTicker.Elapsed += this.OnDurationTick;
        }

        public void CleanUp()
        {
            this.durationTicker.Elapsed -= this.OnDurationTick;
        }

        private void OnDurationTick(object sender, ElapsedEventArgs e)
        {
            // This counts ticks rather than re-reading the clock, so it tracks real time only if
            // the ticker fires once per second.
            this.Duration += 1;

            this.ExceededServiceGoal = this.Duration > this.ServiceGoal;

            var duration = TimeSpan.FromSeconds(this.Duration);
            var ds = new System.Text.StringBuilder();

            // Zero days, hours or minutes are omitted, but seconds always appear. For example,
            // 3605 seconds yields the hours part and the seconds part, with no minutes.
            if (duration.Days != 0)
            {
                ds.Append(duration.Days.ToString() + " " + this.queueLang.Days + ", ");
            }

            if (duration.Hours != 0)
            {
                ds.Append(duration.Hours.ToString() + " " + this.queueLang.Hours + ", ");
            }

            if (duration.Minutes != 0)
            {
                ds.Append(duration.Minutes.ToString() + " " + this.queueLang.Minutes + ", ");
            }

            ds.Append(duration.Seconds.ToString() + " " + this.queueLang.Seconds);
            // The composed time replaces every "[time]" placeholder in the tooltip template.
            this.DurationString = this.queueLang.QueuedChannelDurationToolTip.Replace("[time]", ds.ToString());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
