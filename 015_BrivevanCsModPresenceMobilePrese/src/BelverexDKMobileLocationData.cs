/*
 * Holds a subscriber's location as an active flag, a recording time and a nested coordinate record
 * of latitude, longitude and radius. The coordinate record can be built from one
 * semicolon-separated string, which the two-argument outer constructor forwards to it.
 * ResetToDefault and Privatize both clear the coordinate record in place. ResetToDefault also
 * clears the flag and stamps the current UTC time, while Privatize leaves those two alone.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Location of a Belverex DK subscriber, with an active flag and coordinates.
    /// </summary>
    [Serializable]
    public class BelverexDKMobileLocationData
    {
        [Serializable]
        public class LocationCordinateData
        {
            /// <summary>
            /// Latitude and longitude stay as the strings given; no numeric parsing is done on
            /// them.
            /// </summary>
            private string latitude;
            private string longitude;
            private int radiusInMeters;

            public LocationCordinateData()
            {
                this.latitude = "";
                this.longitude = "";
                this.radiusInMeters = 0;
            }

            /// <summary>
            /// Expects exactly three parts after splitting on ';': latitude, longitude and radius.
            /// Example: "55.6;12.5;100" gives latitude "55.6", longitude "12.5" and radius 100.
            /// "55.6;12.5" has two parts and falls back to empty strings with radius 0.
            /// </summary>
            public LocationCordinateData(string locationString)
            {
                string[] split = locationString.Split(';');
                if (split.Length == 3)
                {
                    this.latitude = split[0];
                    this.longitude = split[1];

                    // The radius is parsed with invariant culture. If that fails, the radius is
                    // set to -1, so a bad radius in a well-split string reads -1 rather than the 0
                    // used when the split count is wrong.
                    if (!Int32.TryParse(split[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out this.radiusInMeters))
                    {
                        this.radiusInMeters = -1;
                    }
                }
                else
                {
                    this.latitude = "";
                    this.longitude = "";
                    this.radiusInMeters = 0;
                }
            }

            public LocationCordinateData(string latitude, string longitude, int radiusInMeters)
            {
                this.latitude = latitude;
                this.longitude = longitude;
                this.radiusInMeters = radiusInMeters;
            }

            public string Latitude { get => latitude; set => latitude = value; }
            public string Longitude { get => longitude; set => longitude = value; }
            public int RadiusInMeters { get => radiusInMeters; set => radiusInMeters = value; }

            internal void ResetToDefault()
            {
                this.latitude = "";
                this.longitude = "";
                this.radiusInMeters = 0;
            }
        }

        private bool active;
        private DateTime timestamp;
        private LocationCordinateData locationCordinates;

        public bool Active { get => active; set => active = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }
        public LocationCordinateData LocationCordinates { get => locationCordinates; set => locationCordinates = value; }

        public BelverexDKMobileLocationData() : this(false)
        {
        }

        public BelverexDKMobileLocationData(bool active) : this(active, new LocationCordinateData())
        {
        }

        public BelverexDKMobileLocationData(bool active, string locationCordinates) : this(active, new LocationCordinateData(locationCordinates))
        {
        }


        public BelverexDKMobileLocationData(bool active, LocationCordinateData locationCordinates) : this(active, locationCordinates, DateTime.UtcNow)
        {
        }

        public BelverexDKMobileLocationData(bool active, LocationCordinateData locationCordinates, DateTime timestamp)
        {
            this.active = active;
            this.timestamp = timestamp;
            this.locationCordinates = locationCordinates;
        }

        /// <summary>
        /// Clears the coordinate record in place instead of replacing it, so the object obtained
        /// from LocationCordinates before the call is the one that gets emptied.
        /// </summary>
        internal void ResetToDefault()
        {
            this.active = false;
            this.timestamp = DateTime.UtcNow;
            locationCordinates.ResetToDefault();
        }

        /// <summary>
        /// LocationCordinateData has no Equals override, so the coordinates are compared field
        /// by field.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is BelverexDKMobileLocationData &&
                this.active.Equals((obj as BelverexDKMobileLocationData).active) &&
                this.locationCordinates.Latitude == (obj as BelverexDKMobileLocationData).locationCordinates.Latitude &&
                this.locationCordinates.Longitude == (obj as BelverexDKMobileLocationData).locationCordinates.Longitude &&
                this.locationCordinates.RadiusInMeters == (obj as BelverexDKMobileLocationData).locationCordinates.RadiusInMeters;
        }

        /// <summary>
        /// Hashes the same active flag and coordinate fields that Equals compares, treats null
        /// strings as empty and leaves the timestamp out.
        /// </summary>
        public override int GetHashCode()
        {
            return this.active.GetHashCode() ^ (this.locationCordinates.Latitude ?? "").GetHashCode() ^
                (this.locationCordinates.Longitude ?? "").GetHashCode() ^ this.locationCordinates.RadiusInMeters;
        }

        /// <summary>
        /// Empties latitude and longitude and sets the radius to 0, keeping the active flag and
        /// timestamp unchanged.
        /// </summary>
        public void Privatize()
        {
            this.locationCordinates.ResetToDefault();
        }
    }
}
