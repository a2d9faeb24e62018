/*
 * Holds the country a subscriber is roaming in, as a code and a name, plus the recording time.
 * ResetToDefault empties both strings in place. Privatize blanks or masks them against the
 * subscriber's own country code. Equals and the hash use only the two strings.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Roaming country of a Belverex DK subscriber.
    /// </summary>
    [Serializable]
    public class BelverexDKMobileRoamingStateData
    {
        private string countryName;
        private string countryCode;
        private DateTime timestamp;

        public string CountryName { get => countryName; set => countryName = value; }
        public string CountryCode { get => countryCode; set => countryCode = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }

        public BelverexDKMobileRoamingStateData() : this("", "")
        {
        }

        /// <summary>
        /// Takes the code before the name, although the fields are declared name first.
        /// </summary>
        public BelverexDKMobileRoamingStateData(string countryCode, string countryName) : this(countryCode, countryName, DateTime.UtcNow)
        {
        }

        public BelverexDKMobileRoamingStateData(string countryCode, string countryName, DateTime timestamp)
        {
            this.countryName = countryName;
            this.countryCode = countryCode;
            this.timestamp = timestamp;
        }

        public void ResetToDefault()
        {
            this.countryName = "";
            this.countryCode = "";
            this.timestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Blanks a roaming country that equals the own code and masks any other. A code equal to
        /// ownCountryCode clears both fields, and if either field is still non-empty afterwards,
        /// both become "Private". Example: own "DK" with "DK"/"Denmark" ends as two empty strings,
        /// "SE"/"Sweden" ends as "Private"/"Private", and empty/empty stays empty.
        /// </summary>
        public void Privatize(string ownCountryCode)
        {
            if (this.countryCode.Equals(ownCountryCode))
            {
                this.countryCode = "";
                this.countryName = "";
            }
            if (this.countryCode != "" || this.countryName != "")
            {
                this.countryCode = "Private";
                this.countryName = "Private";
            }
        }

        public override bool Equals(object obj)
        {
            return obj is BelverexDKMobileRoamingStateData &&
            this.countryName.Equals((obj as BelverexDKMobileRoamingStateData).countryName) &&
            this.countryCode.Equals((obj as BelverexDKMobileRoamingStateData).countryCode);
        }

        public override int GetHashCode()
        {
            return this.countryName.GetHashCode() & this.countryCode.GetHashCode();
        }
    }
}
