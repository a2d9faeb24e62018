/*
 * Describes one Cisco call forward: its trigger type, level, call filter, destination and
 * forwarded address. Equals and GetHashCode use the forwarded address, destination, type and
 * filter but not level. Two forwards that differ only in level are therefore the same entry in
 * sets and dictionary keys.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco.Data
{
    public class CallForward
    {
        /// <summary>
        /// UNKNOWN comes last in each enum here, so zero maps to a real value, not UNKNOWN.
        /// </summary>
        public enum CFType
        { FORWARD_ON_BUSY, FORWARD_ON_NOANSWER, FORWARD_UNCONDITIONALLY, UNKNOWN }

        public enum CFLevel
        { Normal, Calendar, Permanent, Unknown }

        public enum CFFilter
        { ALL_CALLS, EXTERNAL_CALLS, INTERNAL_CALLS, SPECIFIC_ADDRESS, UNKNOWN }

        private CFType type;
        public CFType Type
        {
            get { return type; }
            set { type = value; }
        }

        private CFLevel level;
        public CFLevel Level
        {
            get { return level; }
            set { level = value; }
        }

        private CFFilter filter;
        public CFFilter Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        private string destination;
        public string Destination
        {
            get { return destination; }
            set { destination = value; }
        }

        private string fowardedAddress;
        public string ForwardedAddress
        {
            get { return fowardedAddress; }
            set { fowardedAddress = value; }
        }

        /// <summary>
        /// Leaves defaults: FORWARD_ON_BUSY, Normal, ALL_CALLS and null strings.
        /// </summary>
        public CallForward()
        { }

        public CallForward(CFType type, CFLevel level, CFFilter filter, string destination, string forwardedAddress)
        {
            this.type = type;
            this.level = level;
            this.filter = filter;
            this.destination = destination;
            this.fowardedAddress = forwardedAddress;            
        }

        public override bool Equals(object obj)
        {
            CallForward
              a = obj as CallForward;

            // Null or a non-CallForward argument gives false.
            if (a == null)
            {
                return false;
            }

            return this.ForwardedAddress == a.ForwardedAddress
              && this.Destination == a.Destination
              && this.Type == a.Type
              && this.Filter == a.Filter;
        }

        public override int GetHashCode()
        {
            // Joins the four compared values, so equal forwards hash alike; for forwarded '100',
            // destination '200', FORWARD_UNCONDITIONALLY and ALL_CALLS it hashes
            // '100200FORWARD_UNCONDITIONALLYALL_CALLS'.
            return (this.ForwardedAddress + this.Destination + this.Type.ToString() + this.Filter.ToString()).GetHashCode();
        }
    }
}
