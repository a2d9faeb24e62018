using System;

namespace Zap
{
    /// <summary>
    /// Represents a single call in the history of a channel.
    /// Contains vital information to track a call even if ZapTalk doesn't know the ZT number. 
    /// ZyTag is the really important information here!
    /// </summary>
    public class LastLink
    {
        private string mStrZyTag;
        private string mStrToNumber;
        private Destination mObjDestination;
        private string mStrHandlingAgent;
        private string mStrTimestamp;
        private DateTime mDtTimestamp;
        private int mIntDuration;
        private bool mBolIsReceptLink;


        public LastLink(string zyTag, string toNumber, Destination destination, string handlingAgent, string timestamp, int duration, bool isReceptLink)
        {
            // Stored without checks; ZyTag and the timestamp string must be non-null for Equals to
            // work.
            mStrZyTag = zyTag;
            mStrToNumber = toNumber;
            mObjDestination = destination;
            mStrHandlingAgent = handlingAgent;
            mStrTimestamp = timestamp;
            // Parsed once at construction, so Timestamp and TimestampString always agree.
            mDtTimestamp = Parser.ParseDateTime(mStrTimestamp);
            mIntDuration = duration;
            mBolIsReceptLink = isReceptLink;
        }

        /// <summary>The ID-string of the lastlink</summary>
        public string ZyTag { get { return mStrZyTag; } }

        /// <summary>The number you dialed</summary>
        public string ToNumber { get { return mStrToNumber; } }

        /// <summary>Where this call was transfered, ie who handled it. This can be a queue or a zapuser.</summary>
        public Destination Destination { get { return mObjDestination; } }

        /// <summary>The zapuser who handled the call, if any.</summary>
        public string HandlingAgent { get { return mStrHandlingAgent; } }

        /// <summary>The timestamp as a UTC DateTime</summary>
        public DateTime Timestamp { get { return mDtTimestamp; } }
        /// <summary>The timestamp from the database used to create the object (format: yyyy-MM-dd HH:mm:ss)</summary>
        public string TimestampString { get { return mStrTimestamp; } }
        /// <summary>Durtation in seconds</summary>
        public int Duration { get { return mIntDuration; } }
        /// <summary>Specifies whether entry was a reception-link.</summary>
        public bool IsReceptLink { get { return mBolIsReceptLink; } }

        #region Overrides
        /// <summary>Compares dates and ZyTags</summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            LastLink c = (LastLink)obj;
            // Two links are the same call when timestamp text and ZyTag match; number, destination
            // and duration are not compared.
            return mStrTimestamp.Equals(c.mStrTimestamp) && mStrZyTag.Equals(c.mStrZyTag);
        }
        /// <summary>Returns hash code based on timestamp text and ZyTag</summary>
        public override int GetHashCode()
        {
            // The hash uses the same fields as Equals, so equal links hash alike.
            return mStrTimestamp.GetHashCode() ^ mStrZyTag.GetHashCode();
        }
        /// <summary>Prints to number and duration as a string</summary>
        public override string ToString()
        {
            // For example "12345678 42 secs".
            return string.Format("{0} {1} secs", mStrToNumber, mIntDuration);
        }
        #endregion
    }
}
