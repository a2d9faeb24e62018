/*
 * Holds a forward state, redirect number, sequence number and recording time, and moves them to
 * and from XML element bodies. AsBody writes four sibling elements with no enclosing element.
 * FromBody reads elements by name until the reader returns an end element. Equals and GetHashCode
 * use only the state and redirect number.
 */
using System;
using System.Xml;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    [Serializable]
    public class TDCMobileForwardStateData
    {
        private MobileForwardState state;
        private string redirectNumber;
        /// <summary>
        /// Not part of Equals or the hash, so records differing only here or in the timestamp
        /// compare equal.
        /// </summary>
        private int sequenceNumber;
        private DateTime timestamp;

        public MobileForwardState State { get => state; set => state = value; }
        public string RedirectNumber { get => redirectNumber; set => redirectNumber = value; }
        public int SequenceNumber { get => sequenceNumber; set => sequenceNumber = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }

        public TDCMobileForwardStateData() : this(MobileForwardState.Disabled, "", 0)
        {
        }

        public TDCMobileForwardStateData(MobileForwardState state, string redirectNumber, int sequenceNumber) : this(state, redirectNumber, sequenceNumber, DateTime.UtcNow)
        {
        }

        public TDCMobileForwardStateData(MobileForwardState state, string redirectNumber, int sequenceNumber, DateTime timestamp)
        {
            this.state = state;
            this.redirectNumber = redirectNumber;
            this.sequenceNumber = sequenceNumber;
            this.timestamp = timestamp;
        }

        public void ResetToDefault()
        {
            this.state = MobileForwardState.Disabled;
            this.redirectNumber = "";
            this.sequenceNumber = 0;
            this.timestamp = DateTime.UtcNow;
        }

        public override bool Equals(object obj)
        {
            return obj is TDCMobileForwardStateData && this.state.Equals((obj as TDCMobileForwardStateData).state) && this.redirectNumber.Equals((obj as TDCMobileForwardStateData).redirectNumber);
        }

        public override int GetHashCode()
        {
            return this.state.GetHashCode() ^ this.redirectNumber.GetHashCode();
        }

        /// <summary>
        /// Writes the state by enum name and the timestamp with DateTime.ToString, which follows
        /// the current culture. FromBody reads the timestamp back with DateTime.TryParse, which
        /// also uses the current culture.
        /// </summary>
        public void AsBody(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("state", this.state.ToString());
            xmlWriter.WriteElementString("redirectNumber", this.redirectNumber);
            xmlWriter.WriteElementString("sequenceNumber", this.sequenceNumber.ToString());
            xmlWriter.WriteElementString("timestamp", this.timestamp.ToString());
        }

        /// <summary>
        /// Reads nodes until Read returns an end element or the input ends. Element names not
        /// listed are skipped, and an element that never appears leaves its field unchanged.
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
                            // Enum.IsDefined with a string matches names only and is
                            // case-sensitive. So "CFB" parses, and the alias "forwarding" gives
                            // CFU, while "cfb" or a number such as "1" falls back to Disabled.
                            this.state = (Enum.IsDefined(typeof(MobileForwardState), stateString) ? (MobileForwardState)Enum.Parse(typeof(MobileForwardState), stateString) : MobileForwardState.Disabled);
                            break;
                        case "redirectNumber":
                            this.redirectNumber = xmlReader.ReadString();
                            break;
                        case "sequenceNumber":
                            // On a non-numeric value TryParse stores 0 into the field, replacing
                            // the previous value.
                            Int32.TryParse(xmlReader.ReadString(), out this.sequenceNumber);
                            break;
                        case "timestamp":
                            // On a failed parse TryParse stores DateTime.MinValue into the field.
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
