/*
 * Holds a call state, calling party number, sequence number and recording time, and writes or
 * reads them as XML element bodies in the same pattern as the TDC forward and roaming records.
 * Equals and the hash use only the state and calling party number. Privatize replaces a non-empty
 * calling number with "Private".
 */
using System;
using System.Xml;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    [Serializable]
    public class TDCMobilePhoneStateData
    {
        private MobilePhoneState state;
        private string callingPartyNumber;
        /// <summary>
        /// Not part of Equals or the hash, so records differing only here or in the timestamp
        /// compare equal.
        /// </summary>
        private int sequenceNumber;
        private DateTime timestamp;

        public MobilePhoneState State { get => state; set => state = value; }
        public string CallingPartyNumber { get => callingPartyNumber; set => callingPartyNumber = value; }
        public int SequenceNumber { get => sequenceNumber; set => sequenceNumber = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }

        public TDCMobilePhoneStateData(MobilePhoneState state, string callingPartyNumber, int sequenceNumber) : this(state, callingPartyNumber, sequenceNumber, DateTime.UtcNow)
        {
        }

        public TDCMobilePhoneStateData(MobilePhoneState state, string callingPartyNumber, int sequenceNumber, DateTime timestamp)
        {
            this.state = state;
            this.callingPartyNumber = callingPartyNumber;
            this.sequenceNumber = sequenceNumber;
            this.timestamp = timestamp;
        }

        public TDCMobilePhoneStateData() : this(MobilePhoneState.Unknown, "", 0)
        {
        }

        public void ResetToDefault()
        {
            this.state = MobilePhoneState.Unknown;
            this.callingPartyNumber = "";
            this.sequenceNumber = 0;
            this.timestamp = DateTime.UtcNow;
        }

        public override bool Equals(object obj)
        {
            return obj is TDCMobilePhoneStateData && this.state.Equals((obj as TDCMobilePhoneStateData).state) && this.callingPartyNumber.Equals((obj as TDCMobilePhoneStateData).callingPartyNumber);
        }

        public override int GetHashCode()
        {
            return this.state.GetHashCode() ^ this.callingPartyNumber.GetHashCode();
        }

        /// <summary>
        /// Writes four sibling elements: the state by enum name, and the timestamp in the current
        /// culture's format, which FromBody parses back in that culture.
        /// </summary>
        public void AsBody(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("state", this.state.ToString());
            xmlWriter.WriteElementString("callingPartyNumber", this.callingPartyNumber);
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
                        case "state":
                            string stateString = xmlReader.ReadString();
                            // Only names match, case-sensitively: "Busy" and its alias "in_call"
                            // both give Busy, while an unknown name or a numeric string gives
                            // Unknown.
                            this.state = (Enum.IsDefined(typeof(MobilePhoneState), stateString) ? (MobilePhoneState)Enum.Parse(typeof(MobilePhoneState), stateString) : MobilePhoneState.Unknown);
                            break;
                        case "callingPartyNumber":
                            this.callingPartyNumber = xmlReader.ReadString();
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
        /// An empty number stays empty. Any other value, including one that is already "Private",
        /// becomes "Private".
        /// </summary>
        public void Privatize()
        {
            if (this.callingPartyNumber != "")
            {
                this.callingPartyNumber = "Private";
            }
        }
    }
}
