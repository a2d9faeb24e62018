using System;

namespace Brivevan.Cs.Mod.Calendar
{
    /// <summary>
    /// A busy period of a user, from busyBegin to busyEnd: the user is available until
    /// AvailableEnd (the begin) and again from AvailableStart (the end). Merging joins periods
    /// that overlap or lie within a grace period of each other.
    /// </summary>
    public class AvailableFromItem
    {
        public static readonly AvailableFromItem Empty = new AvailableFromItem(0, DateTime.MinValue, DateTime.MinValue);

        public readonly int UsrID;
        public readonly DateTime AvailableEnd;
        public readonly DateTime AvailableStart;

        public bool IsEmpty
        {
            get { return this == Empty; }
        }

        /// <summary>
        /// A computed item; Empty stands for one not read yet.
        /// </summary>
        public bool IsValid
        {
            get { return !this.IsEmpty; }
        }

        public AvailableFromItem(int usrId, DateTime busyBegin, DateTime busyEnd)
        {
            this.UsrID = usrId;
            this.AvailableEnd = busyBegin;
            this.AvailableStart = busyEnd;
        }

        /// <summary>
        /// When the other period begins no later than graceMinutes after this one ends, result is
        /// the joined period and true is returned; otherwise result is left as it is.
        /// </summary>
        public bool Merge(AvailableFromItem other, ref AvailableFromItem result, int graceMinutes)
        {
            if (other.AvailableEnd > this.AvailableStart.AddMinutes(graceMinutes))
            {
                return false;
            }
            DateTime begin = other.AvailableEnd < this.AvailableEnd ? other.AvailableEnd : this.AvailableEnd;
            DateTime end = other.AvailableStart > this.AvailableStart ? other.AvailableStart : this.AvailableStart;
            result = new AvailableFromItem(this.UsrID, begin, end);
            return true;
        }

        public override string ToString()
        {
            return this.UsrID + ": " + this.AvailableStart;
        }
    }
}
