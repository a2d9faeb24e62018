/*
 * Holds a roaming country code and name, a sequence number and the recording time. It writes and
 * reads them as XML element bodies in the same pattern as the other TDC records. Equals and the
 * hash use only the two country strings. Privatize blanks the own country and masks any other.
 */
using System;
using System.Xml;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    [Serializable]
    public class TDCMobileRoamingStateData
    {
        private string countryCode;
        private string countryName;
        /// <summary>
        /// Not part of Equals or the hash, so records differing only here or in the timestamp
        /// compare equal.
        /// </summary>
        private int sequenceNumber;
        private DateTime timestamp;

        public string CountryCode { get => countryCode; set => countryCode = value; }
        public string CountryName { get => countryName; set => countryName = value; }
        public int SequenceNumber { get => sequenceNumber; set => sequenceNumber = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }

        public TDCMobileRoamingStateData() : this("", "", 0)
        {

        }

        public TDCMobileRoamingStateData(string countryCode, string countryName, int sequenceNumber) : this(countryCode, countryName, sequenceNumber, DateTime.UtcNow)
        {

        }

        public TDCMobileRoamingStateData(string countryCode, string countryName, int sequenceNumber, DateTime timestamp)
        {
            this.countryCode = countryCode;
            this.countryName = countryName;
            this.sequenceNumber = sequenceNumber;
            this.timestamp = timestamp;
        }

        public void ResetToDefault()
        {
            this.countryCode = "";
            this.countryName = "";
            this.sequenceNumber = 0;
            this.timestamp = DateTime.UtcNow;
        }

        public override bool Equals(object obj)
        {
            return obj is TDCMobileRoamingStateData && this.countryCode.Equals((obj as TDCMobileRoamingStateData).countryCode) && this.countryName.Equals((obj as TDCMobileRoamingStateData).countryName);
        }

        public override int GetHashCode()
        {
            return this.countryCode.GetHashCode() ^ this.countryName.GetHashCode();
        }

        /// <summary>
        /// Writes four sibling elements; the timestamp uses the current culture's format, which
        /// FromBody parses back in that culture.
        /// </summary>
        public void AsBody(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("countryCode", this.countryCode);
            xmlWriter.WriteElementString("countryName", this.countryName);
            xmlWriter.WriteElementString("sequenceNumber", this.sequenceNumber.ToString());
            xmlWriter.WriteElementString("timestamp", this.timestamp.ToString());
        }

        /// <summary>
        /// Reads until Read returns an end element or the input ends. Unknown names are skipped,
        /// and an element that never appears leaves its field unchanged.
        /// </summary>
        public void FromBody(XmlTextReader xmlReader)
        {
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    switch (xmlReader.Name)
                    {
                        case "countryCode":
                            this.countryCode = xmlReader.ReadString();
                            break;
                        case "countryName":
                            this.countryName = xmlReader.ReadString();
                            break;
                        case "sequenceNumber":
                            // A non-numeric value leaves the sequence number at 0, not at its
                            // previous value.
                            Int32.TryParse(xmlReader.ReadString(), out this.sequenceNumber);
                            break;
                        case "timestamp":
                            // A failed parse leaves the timestamp at DateTime.MinValue.
                            DateTime.TryParse(xmlReader.ReadString(), out this.timestamp);
                            break;
                        default:
                            break;
                    }
                }
                else if (xmlReader.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A code equal to ownCountryCode clears both strings, and any string still non-empty
        /// afterwards turns both into "Private". Example: own "DK" with "DK"/"Denmark" ends empty,
        /// "SE"/"Sweden" becomes "Private"/"Private", and empty/empty stays empty. The sequence
        /// number and timestamp are untouched.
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
    }
}
