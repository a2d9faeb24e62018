/*
 * Presents one leg of a Trip, outbound or homebound, as a drive of its own. On the homebound leg
 * From and To are swapped. Guests and seat changes go to that leg's list and counter on the shared
 * Trip. Leaving and arrival times are derived from the trip's arrival or return time minus or plus
 * its duration. Derived times are computed on first read and cached, so later edits to the Trip do
 * not show in them. Drives sort by leaving date, then hour, then minute.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    /// <summary>
    /// Class representing the idea of going to or going home of a certain trip.
    /// </summary>
    public class TripDrive : IComparable<TripDrive>
    {
        /// <summary>
        /// Outbound is built backwards from the trip's arrival time; homebound runs forwards from
        /// its return time.
        /// </summary>
        public enum Direction : int
        {
            Outbound = 0x0,
            Homebound = 0x1
        }

        //fields
        private Direction direction;
        /// <summary>
        /// Shared, not copied: guest and seat changes made here modify the Trip itself.
        /// </summary>
        private Trip trip;

        //cached values
        private DateTime arrivalDate = DateTime.MinValue;
        /// <summary>
        /// MinValue for the dates and null for the hours and minutes mean the value is not computed
        /// yet; each getter fills its field once.
        /// </summary>
        private DateTime leavingDate = DateTime.MinValue;
        private Trip.Hour leavingHour;
        private Trip.Hour arrivalHour;
        private Trip.Minute leavingMinute;
        private Trip.Minute arrivalMinute;

        public TripDrive(Trip trip, Direction direction)
        {
            this.trip = trip;
            this.direction = direction;
        }

        public Direction DriveDirection
        {
            get { return this.direction; }
        }

        public Trip Trip
        {
            get { return this.trip; }
        }

        public int FreeSeats
        {
            get
            {
                if (this.direction == Direction.Outbound)
                {
                    return this.trip.FreeSeatsOut;
                }
                else
                {
                    return this.trip.FreeSeatsHome;
                }
            }
        }

        /// <summary>
        /// Decrements without any check, so reserving on a full leg makes its free count negative.
        /// </summary>
        private void ReserveSeat()
        {
            if (this.direction == Direction.Outbound)
            {
                this.trip.FreeSeatsOut--;
            }
            else if (this.direction == Direction.Homebound)
            {
                this.trip.FreeSeatsHome--;
            }
        }

        private void FreeSeat()
        {
            if (this.direction == Direction.Outbound)
            {
                this.trip.FreeSeatsOut++;
            }
            else if (this.direction == Direction.Homebound)
            {
                this.trip.FreeSeatsHome++;
            }
        }

        /// <summary>
        /// Adds the user to this leg's list, then takes one free seat. Duplicates and full legs are
        /// not checked, so adding the same user twice takes two seats.
        /// </summary>
        public void AddGuest(UserBase user)
        {
            if (this.direction == Direction.Outbound)
            {
                this.trip.GuestsOut.Add(user);
            }
            else if (this.direction == Direction.Homebound)
            {
                this.trip.GuestsHome.Add(user);
            }
            ReserveSeat();
        }

        /// <summary>
        /// The result of Remove is ignored, so a seat is freed even if the user was not in the
        /// list. Removing an absent guest raises the free count by one.
        /// </summary>
        public void RemoveGuest(UserBase user)
        {
            if (this.direction == Direction.Outbound)
            {
                this.trip.GuestsOut.Remove(user);
            }
            else if (this.direction == Direction.Homebound)
            {
                this.trip.GuestsHome.Remove(user);
            }
            FreeSeat();
        }

        /// <summary>
        /// On the homebound leg the trip's destination becomes the starting point.
        /// </summary>
        public string From
        {
            get
            {
                if (this.direction == Direction.Outbound)
                {
                    return this.trip.From;
                }
                else
                {
                    return this.trip.To;
                }
            }
        }

        public string To
        {
            get
            {
                if (this.direction == Direction.Outbound)
                {
                    return this.trip.To;
                }
                else
                {
                    return this.trip.From;
                }
            }
        }

        /// <summary>
        /// For the outbound leg the departure can fall on the day before arrival. An arrival at
        /// 00:30 with a one-hour duration gives midnight minus 1 hour, which is 23:00 the day
        /// before, plus 30 minutes, which is 23:30, so the date is the previous day.
        /// </summary>
        public DateTime LeavingDate
        {
            get
            {
                if (leavingDate == DateTime.MinValue)
                {
                    if (this.direction == Direction.Homebound)
                    {
                        this.leavingDate = this.trip.ReturnDate;
                    }
                    else if (this.direction == Direction.Outbound)
                    {
                        // The hour and minute differences may be negative; AddHours and AddMinutes
                        // carry them across midnight, and only the date part is kept.
                        DateTime t = this.trip.ArrivalDate.AddHours(this.trip.ArrivalHour.Value - this.trip.DurationHour.Value).AddMinutes(this.trip.ArrivalMinute.Value - this.trip.DurationMinute.Value);
                        this.leavingDate = t.Date;
                    }
                }
                return this.leavingDate;
            }
        }

        public DateTime ArrivalDate
        {
            get
            {
                if (arrivalDate == DateTime.MinValue)
                {
                    if (this.direction == Direction.Homebound)
                    {
                        // A return at 23:00 with a 01:30 duration adds 24 hours and then 30
                        // minutes, reaching 00:30 on the next day, so the arrival date moves
                        // forward.
                        DateTime t = this.trip.ReturnDate.AddHours(this.trip.ReturnHour.Value + this.trip.DurationHour.Value).AddMinutes(this.trip.ReturnMinute.Value + this.trip.DurationMinute.Value);
                        this.arrivalDate = t.Date;
                    }
                    else if (this.direction == Direction.Outbound)
                    {
                        this.arrivalDate = this.trip.ArrivalDate;
                    }
                }
                return this.arrivalDate;
            }
        }

        /// <summary>
        /// For the outbound leg, an arrival at 09:15 with a 00:30 duration gives 8 hours, then
        /// minus 15 minutes, which is 07:45, so the leaving hour is 7.
        /// </summary>
        public Trip.Hour LeavingHour
        {
            get
            {
                if (leavingHour == null)
                {
                    if (this.direction == TripDrive.Direction.Outbound)
                    {
                        DateTime t = this.trip.ArrivalDate.AddHours(this.trip.ArrivalHour.Value - this.trip.DurationHour.Value).AddMinutes(this.trip.ArrivalMinute.Value - this.trip.DurationMinute.Value);
                        this.leavingHour = Trip.Hour.FromInt(t.Hour);
                    }
                    else if (this.direction == TripDrive.Direction.Homebound)
                    {
                        this.leavingHour = this.trip.ReturnHour;
                    }
                }
                return this.leavingHour;

            }
        }

        public Trip.Hour ArrivalHour
        {
            get
            {
                if (arrivalHour == null)
                {
                    if (this.direction == TripDrive.Direction.Outbound)
                    {
                        this.arrivalHour = this.trip.ArrivalHour;
                    }
                    else if (this.direction == TripDrive.Direction.Homebound)
                    {
                        DateTime t = this.trip.ReturnDate.AddHours(this.trip.ReturnHour.Value + this.trip.DurationHour.Value).AddMinutes(this.trip.ReturnMinute.Value + this.trip.DurationMinute.Value);
                        this.arrivalHour = Trip.Hour.FromInt(t.Hour);
                    }
                }
                return this.arrivalHour;
            }
        }

        /// <summary>
        /// Only the minutes are applied here, which is enough for the minute part. An arrival
        /// minute of 15 with a duration minute of 30 gives -15, that is 23:45 on the previous day,
        /// so the leaving minute is m45.
        /// </summary>
        public Trip.Minute LeavingMinute
        {
            get
            {
                if (leavingMinute == null)
                {
                    if (this.direction == TripDrive.Direction.Outbound)
                    {
                        DateTime t = this.trip.ArrivalDate;
                        t = t.AddMinutes(this.trip.ArrivalMinute.Value - this.trip.DurationMinute.Value);
                        this.leavingMinute = Trip.Minute.FromInt(t.Minute);
                    }
                    else if (this.direction == TripDrive.Direction.Homebound)
                    {
                        this.leavingMinute = this.trip.ReturnMinute;
                    }
                }
                return this.leavingMinute;
            }
        }

        /// <summary>
        /// A return minute of 45 with a duration minute of 30 gives 75 minutes, that is 01:15, so
        /// the arrival minute is m15.
        /// </summary>
        public Trip.Minute ArrivalMinute
        {
            get
            {
                if (this.arrivalMinute == null)
                {
                    if (this.direction == TripDrive.Direction.Outbound)
                    {
                        this.arrivalMinute = this.trip.ArrivalMinute;
                    }
                    else if (this.direction == TripDrive.Direction.Homebound)
                    {
                        DateTime t = this.trip.ReturnDate;
                        t = t.AddMinutes(this.trip.ReturnMinute.Value + this.trip.DurationMinute.Value);
                        this.arrivalMinute = Trip.Minute.FromInt(t.Minute);
                    }
                }
                return this.arrivalMinute;
            }
        }

        #region IComparable<TripDrive> Members

        /// <summary>
        /// Compares leaving date first, then hour, then minute. The == checks work on value because
        /// each Hour and Minute value has exactly one shared instance.
        /// </summary>
        int IComparable<TripDrive>.CompareTo(TripDrive other)
        {
            if (this.LeavingDate == other.LeavingDate)
            {
                if (this.LeavingHour == other.LeavingHour)
                {
                    if (this.LeavingMinute == other.LeavingMinute)
                        return 0;
                    return (this.LeavingMinute.Value < other.LeavingMinute.Value) ? -1 : 1;
                }
                return (this.LeavingHour.Value < other.LeavingHour.Value) ? -1 : 1;
            }
            // Reached only when the dates differ, so the standard DateTime ordering decides.
            return this.LeavingDate.CompareTo(other.LeavingDate);
        }

        #endregion
    }
}
