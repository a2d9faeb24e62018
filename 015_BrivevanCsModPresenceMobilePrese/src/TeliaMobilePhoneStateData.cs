/*
 * Holds only a call state and its recording time, with XML body writing and reading in the same
 * element-by-name pattern as the TDC records. Equals and the hash use the state alone, so two
 * records that differ only in timestamp are equal.
 */
using System;
using System.Xml;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    [Serializable]
    public class TeliaMobilePhoneStateData
    {
        private MobilePhoneState state;
        private DateTime timestamp;

        public MobilePhoneState State { get => state; set => state = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }

        /// <summary>
        /// Defaults to Unknown at the current UTC time, the same values ResetToDefault sets.
        /// </summary>
        public TeliaMobilePhoneStateData() : this(MobilePhoneState.Unknown, DateTime.UtcNow)
        {
        }

        public TeliaMobilePhoneStateData(MobilePhoneState state) : this(state, DateTime.UtcNow)
        {
        }

        public TeliaMobilePhoneStateData(MobilePhoneState state, DateTime timestamp)
        {
            this.state = state;
            this.timestamp = timestamp;
        }

        public void ResetToDefault()
        {
            this.state = MobilePhoneState.Unknown;
            this.timestamp = DateTime.UtcNow;
        }

        public override bool Equals(object obj)
        {
            return obj is TeliaMobilePhoneStateData && this.state.Equals((obj as TeliaMobilePhoneStateData).state);
        }

        public override int GetHashCode()
        {
            return this.state.GetHashCode();
        }

        /// <summary>
        /// Writes two sibling elements: the state by enum name, and the timestamp in the current
        /// culture's format.
        /// </summary>
        public void AsBody(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("state", this.state.ToString());
            xmlWriter.WriteElementString("timestamp", this.timestamp.ToString());
        }

        /// <summary>
        /// Reads until Read returns an end element or the input ends. Unknown names are skipped,
        /// and a missing element leaves its field unchanged.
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
                            // Only names match, case-sensitively: "Ringing" and its alias
                            // "ringing" both give Ringing, while a numeric string or an unknown
                            // name gives Unknown.
                            this.state = (Enum.IsDefined(typeof(MobilePhoneState), stateString) ? (MobilePhoneState)Enum.Parse(typeof(MobilePhoneState), stateString) : MobilePhoneState.Unknown);
                            break;
                        case "timestamp":
                            // A failed parse leaves the timestamp at DateTime.MinValue instead of
                            // its previous value.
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
    }
}
