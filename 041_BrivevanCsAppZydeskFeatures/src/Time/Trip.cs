/*
 * Models a shared ride: a driver, two end points, a seat count, and separate free-seat counts and
 * guest lists for the outbound and return legs. It also holds an arrival time, a return time and a
 * travel duration. Times are held as nested Hour and Minute objects taken from fixed static
 * instances: 24 hours and four quarter-hour minutes. FromInt therefore maps any value outside
 * those sets to a default. Changing Seats shifts both free-seat counts by the same amount, and
 * TripDrive reads and updates these fields for one direction at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public class Trip
    {
        #region Time classes
        /// <summary>
        /// Base of the fixed Hour and Minute instances; it pairs a numeric value with its two-digit
        /// display text. The constructor is protected, so only the subclasses create instances.
        /// </summary>
        public class Time : IComparable<Time>
        {
            #region member fields

            private int value;
            private string displayVal;
       
            #endregion

            public int Value
            {
                get
                {
                    return this.value;
                }
            }

            #region instance methods

            protected Time(int value,string displayVal) 
            {
                this.value = value;
                this.displayVal = displayVal;
            }
 
            public override String ToString()
            {
                return displayVal;
            }

            #endregion

            /// <summary>
            /// Orders by numeric value only, so Hour.h08 sorts before Hour.h10; other must not be
            /// null.
            /// </summary>
            public int CompareTo(Time other)
            {
                if (value == other.value)
                    return 0;
                return (value < other.value) ? -1 : 1;
            }
        }
        /// <summary>
        /// Only quarter-hour minutes exist. The private constructor limits instances to the four
        /// below, so for minutes reference equality matches value equality.
        /// </summary>
        public class Minute : Time
        {
            public static readonly Minute m00 = new Minute(0, "00");
            public static readonly Minute m15 = new Minute(15, "15");
            public static readonly Minute m30 = new Minute(30, "30");
            public static readonly Minute m45 = new Minute(45, "45");

            public static Minute FromInt(int val)
            {
                switch (val)
                {
                    case 0: return m00;
                    case 15: return m15;
                    case 30: return m30;
                    case 45: return m45;
                    // Any other value, for example 10 or 50, falls back to m00 rather than
                    // rounding to the nearest quarter, so that minute is lost.
                    default:
                        return m00;
                }
            }

            #region instance methods

            private Minute(int value, string displayVal) : base(value, displayVal)
            {
            }

            #endregion
        }

        /// <summary>
        /// One fixed instance per hour of the day, 0 to 23. As with Minute, each value has exactly
        /// one object, and TripDrive relies on that when it compares hours with ==.
        /// </summary>
        public class Hour : Time
        {
            public static readonly Hour h00 = new Hour(0, "00");
            public static readonly Hour h01 = new Hour(1, "01");
            public static readonly Hour h02 = new Hour(2, "02");
            public static readonly Hour h03 = new Hour(3, "03");
            public static readonly Hour h04 = new Hour(4, "04");
            public static readonly Hour h05 = new Hour(5, "05");
            public static readonly Hour h06 = new Hour(6, "06");
            public static readonly Hour h07 = new Hour(7, "07");
            public static readonly Hour h08 = new Hour(8, "08");
            public static readonly Hour h09 = new Hour(9, "09");
            public static readonly Hour h10 = new Hour(10, "10");
            public static readonly Hour h11 = new Hour(11, "11");
            public static readonly Hour h12 = new Hour(12, "12");
            public static readonly Hour h13 = new Hour(13, "13");
            public static readonly Hour h14 = new Hour(14, "14");
            public static readonly Hour h15 = new Hour(15, "15");
            public static readonly Hour h16 = new Hour(16, "16");
            public static readonly Hour h17 = new Hour(17, "17");
            public static readonly Hour h18 = new Hour(18, "18");
            public static readonly Hour h19 = new Hour(19, "19");
            public static readonly Hour h20 = new Hour(20, "20");
            public static readonly Hour h21 = new Hour(21, "21");
            public static readonly Hour h22 = new Hour(22, "22");
            public static readonly Hour h23 = new Hour(23, "23");

            public static Hour FromInt(int val)
            {
                switch (val)
                {
                    case 0: return h00; 
                    case 1: return h01; 
                    case 2: return h02; 
                    case 3: return h03; 
                    case 4: return h04; 
                    case 5: return h05; 
                    case 6: return h06; 
                    case 7: return h07; 
                    case 8: return h08; 
                    case 9: return h09; 
                    case 10: return h10; 
                    case 11: return h11; 
                    case 12: return h12; 
                    case 13: return h13; 
                    case 14: return h14; 
                    case 15: return h15; 
                    case 16: return h16; 
                    case 17: return h17;
                    case 18: return h18; 
                    case 19: return h19; 
                    case 20: return h20; 
                    case 21: return h21; 
                    case 22: return h22; 
                    case 23: return h23; 
                    // Values outside 0 to 23, such as 24 or -1, fall back to 8 o'clock (h08), not
                    // to 0.
                    default:
                        return h08;
                }
            }

            #region instance methods
 

            private Hour(int value, string displayVal) : base (value, displayVal)
            {
            }

            #endregion
        }
        #endregion

        #region member fields

        private UserBase driver;
        private String from;
        private String to;
        private int seats;
        private int freeSeatsOut;
        private int freeSeatsHome;
        /// <summary>
        /// Arrival day; the clock time is held separately in arrivalHour and arrivalMinute, and
        /// TripDrive combines them with the duration.
        /// </summary>
        private DateTime arrivalDate;
        private Hour arrivalHour;
        private Minute arrivalMinute;
        private DateTime returnDate;
        private Hour returnHour;
        private Minute returnMinute;
        /// <summary>
        /// Travel time. TripDrive subtracts it from the arrival time to get the outbound departure
        /// and adds it to the return time to get the homebound arrival.
        /// </summary>
        private Hour durationHour;
        private Minute durationMinute;
        private List<UserBase> guestsOut;
        private List<UserBase> guestsHome;
        private String remarks;

        /// <summary>
        /// -1 means no id has been assigned. The short constructor leaves it that way; the full
        /// constructor takes the id from the caller.
        /// </summary>
        private int id = -1;
        #endregion

        #region public
        /// <summary>
        /// Builds a new trip with defaults: arriving today at 09:00, returning today at 15:00, one
        /// hour of travel, and empty guest lists.
        /// </summary>
        public Trip (UserBase driver)
        {
            this.driver = driver;
            this.from = String.Empty;
            this.to = String.Empty;
            // Goes through the property, so the counts move with it. seats starts at 0, so the
            // delta is 1 and both free-seat counts go from 0 to 1.
            this.Seats = 1;
            this.arrivalDate = DateTime.Today;
            this.arrivalHour = Hour.h09;
            this.arrivalMinute = Minute.m00;
            this.guestsHome = new List<UserBase>();
            this.guestsOut = new List<UserBase>();
            this.durationHour = Hour.h01;
            this.durationMinute = Minute.m00;
            this.returnDate = DateTime.Today;
            this.returnHour = Hour.h15;
            this.returnMinute = Minute.m00;
            this.remarks = "";
        }
        /// <summary>
        /// Rebuilds a trip from stored values. Seats is set through the property first, and its
        /// delta is then overwritten by the given free-seat counts. The guest lists are stored by
        /// reference, not copied.
        /// </summary>
        public Trip(UserBase driver, string from, string to, int seats, int freeSeatsOut, int freeSeatsHome, DateTime arrivalDate, Hour arrivalHour, Minute arrivalMinute, List<UserBase> guestsOut, List<UserBase> guestsHome, Hour durationHour, Minute durationMinute, DateTime returnDate, Hour returnHour, Minute returnMinute, string remarks, int id)
        {
            this.driver = driver;
            this.from = from;
            this.to = to;
            this.Seats = seats;
            this.freeSeatsOut = freeSeatsOut;
            this.freeSeatsHome = freeSeatsHome;
            this.arrivalDate = arrivalDate;
            this.arrivalHour = arrivalHour;
            this.arrivalMinute = arrivalMinute;
            this.guestsOut = guestsOut;
            this.guestsHome = guestsHome;
            this.durationHour = durationHour;
            this.durationMinute = durationMinute;
            this.returnDate = returnDate;
            this.returnHour = returnHour;
            this.returnMinute = returnMinute;
            this.remarks = remarks;
            this.id = id;
        }

        public UserBase Driver
        {
            get { return driver; }
            set { driver = value; }
        }

        public String From
        {
            get { return from; }
            set { from = value; }
        }

        public String To
        {
            get { return to; }
            set { to = value; }
        }

        /// <summary>
        /// Keeps free seats in step with capacity. Raising Seats from 3 to 5 adds 2 to both free
        /// counts, and lowering it to 2 then subtracts 3. Nothing here stops a count from going
        /// below zero.
        /// </summary>
        public int Seats
        {
            get { return seats; }
            set
            {
                int deltaSeats = value - this.seats;
                this.seats = value;
                freeSeatsHome += deltaSeats;
                freeSeatsOut += deltaSeats;
            }
        }

        /// <summary>
        /// Adjusted by TripDrive as guests are added or removed; the setter does no range check.
        /// </summary>
        public int FreeSeatsOut
        {
            get { return freeSeatsOut; }
            set { freeSeatsOut = value; }
        }    

        public int FreeSeatsHome
        {
            get { return freeSeatsHome; }
            set { freeSeatsHome = value; }
        }   

        public DateTime ArrivalDate
        {
            get { return arrivalDate; }
            set { arrivalDate = value; }
        }

        public Hour ArrivalHour
        {
            get { return arrivalHour; }
            set { arrivalHour = value; }
        }

        public Minute ArrivalMinute
        {
            get { return arrivalMinute; }
            set { arrivalMinute = value; }
        }

        public DateTime ReturnDate
        {
            get { return returnDate; }
            set { returnDate = value; }
        }

        public Hour ReturnHour
        {
            get { return returnHour; }
            set { returnHour = value; }
        }

        public Minute ReturnMinute
        {
            get { return returnMinute; }
            set { returnMinute = value; }
        }

        public Hour DurationHour
        {
            get { return durationHour; }
            set { durationHour = value; }
        }

        public Minute DurationMinute
        {
            get { return durationMinute; }
            set { durationMinute = value; }
        }

        /// <summary>
        /// Returned by reference, so TripDrive adds and removes guests on this list directly.
        /// </summary>
        public List<UserBase> GuestsOut
        {
            get { return guestsOut; }
            set { guestsOut = value; }
        }

        public List<UserBase> GuestsHome
        {
            get { return guestsHome; }
            set { guestsHome = value; }
        }

        public String Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        #endregion


    }
}
