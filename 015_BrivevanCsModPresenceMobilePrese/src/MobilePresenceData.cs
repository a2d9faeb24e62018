using System;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Abstract base class type for mobile presence services
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(TDCMobileData))]
    [XmlInclude(typeof(TeliaMobileData))]
    [XmlInclude(typeof(BelverexDKMobileData))]
    [XmlInclude(typeof(MobileData))]
    public abstract class MobilePresenceDataType
    {
        /// <summary>
        /// Should clear the state held by the subclass. The shown overrides leave MSISDN,
        /// MobileType and Timestamp as they are.
        /// </summary>
        public abstract void ResetToDefault();

        public string MSISDN { get { return mSISDN; } set { mSISDN = value; } }
        public MobilePresenceType MobileType { get { return mobileType; } set { mobileType = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }

        /// <summary>
        /// Empty constructor
        /// </summary>
        protected MobilePresenceDataType() { }

        /// <summary>
        /// Constructor
        /// </summary>
        protected MobilePresenceDataType(MobilePresenceType mobileType, string mSISDN)
        {
            this.mSISDN = mSISDN;
            this.mobileType = mobileType;
            // Stamped at construction in UTC. ResetToDefault in the shown subclasses does not
            // refresh it.
            timestamp = DateTime.UtcNow;
        }

        // Variables
        private string mSISDN;
        private MobilePresenceType mobileType;
        private DateTime timestamp;
    }


    /// <summary>
    /// Mobile presence data for use in messages
    /// </summary>
    [Serializable]
    public class MobilePresenceData
    {
        /// <summary>
        /// A const is static, so the XML serializer skips it anyway.
        /// </summary>
        [XmlIgnore]
        public const string mobileUri = "mobile.presence";

        /// <summary>
        /// The mobile presence data instance
        /// </summary>
        public MobilePresenceDataType Data { get { return mobilePresenceData; } set { mobilePresenceData = value; } }

        /// <summary>
        /// Returns UNKNOWN when Data is null, since the NullReferenceException is caught.
        /// </summary>
        public MobilePresenceType Type { get { try { return mobilePresenceData.MobileType; } catch { return MobilePresenceType.UNKNOWN; } } }

        public MobilePresenceData() { }

        /// <summary>
        /// Packs the content as an XML string
        /// </summary>
        /// <returns>the body</returns>
        public string AsBody()
        {
            // UTF8Encoding(false) writes no byte-order mark, so the string does not start with a
            // stray BOM character.
            return SerializeManager.SerializeObject(this, this.GetType(), new System.Text.UTF8Encoding(false));
        }


        /// <summary>
        /// Parse data from an XML string
        /// </summary>
        /// <param name="body">the body</param>
        public static MobilePresenceData FromBody(string body)
        {
            // Null or empty input returns null. Any parse failure also returns null, so callers
            // cannot tell a bad body from a missing one.
            if (string.IsNullOrEmpty(body))
                return null;
            try
            {
                return SerializeManager.DeserializeObject(body, typeof(MobilePresenceData), new System.Text.UTF8Encoding(false), null, null) as MobilePresenceData;
            }
            catch
            {
                return null;
            }
        }

        // Variables
        private MobilePresenceDataType mobilePresenceData;
    }
}
