using System;

namespace Zap
{
    /// <summary>
    /// Represents a single mail in the history of a channel.
    /// Contains vital information to track a mail even if ZapTalk doesn't know the ZT number. 
    /// ZyTag is the really important information here!
    /// </summary>
    public class MailRef
    {
        private string mStrZyTag;
        private string mStrCallerNum;
        private string mStrDisplayname;
        private string mStrToNumber;
        private string mStrSubject;
        private string mStrHandlingAgent;
        private string mStrTimestamp;
        private DateTime mDtTimestamp;
        private int mIntDuration;


        public MailRef(string zyTag, string callerNum, string displayname, string toNumber, string subject, string handlingAgent, string timestamp, int duration)
        {
            // Stored without checks; ZyTag and the timestamp string must be non-null for Equals.
            mStrZyTag = zyTag;
            mStrCallerNum = callerNum;
            mStrDisplayname = displayname;
            mStrToNumber = toNumber;
            mStrSubject = subject;
            mStrHandlingAgent = handlingAgent;
            mStrTimestamp = timestamp;
            // Parsed once at construction, so Timestamp and TimestampString always agree.
            mDtTimestamp = Parser.ParseDateTime(mStrTimestamp);
            mIntDuration = duration;
        }

        /// <summary>The ID-string of the mailref</summary>
        public string ZyTag { get { return mStrZyTag; } }

        /// <summary>Caller's number if caller ID block was not active</summary>
        public string CallerNumber { get { return mStrCallerNum; } }

        /// <summary>The caller's name</summary>
        public string Displayname { get { return mStrDisplayname; } }

        /// <summary>The number that the mail was directed to</summary>
        public string ToNumber { get { return mStrToNumber; } }

        /// <summary>The mail's subject</summary>
        public string Subject { get { return mStrSubject; } }

        /// <summary>The zapuser who handled the mail (not in use right now)</summary>
        public string HandlingAgent { get { return mStrHandlingAgent; } }

        /// <summary>The timestamp as a UTC DateTime</summary>
        public DateTime Timestamp { get { return mDtTimestamp; } }

        /// <summary>The timestamp as a string (format: yyyy-MM-dd HH:mm:ss)</summary>
        public string TimestampString { get { return mStrTimestamp; } }

        /// <summary>The duration of the mail</summary>
        public int Duration { get { return mIntDuration; } }

        #region Overrides
        /// <summary>Compares dates and ZyTags</summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            MailRef c = (MailRef)obj;
            // Identity is timestamp text plus ZyTag; caller, subject and the rest do not take
            // part.
            return mStrTimestamp.Equals(c.mStrTimestamp) && mStrZyTag.Equals(c.mStrZyTag);
        }
        /// <summary>Returns hash code based on timestamp text and ZyTag</summary>
        public override int GetHashCode()
        {
            // The hash uses the same fields as Equals, so equal mail refs hash alike.
            return mStrTimestamp.GetHashCode() * 31 + mStrZyTag.GetHashCode();
        }
        /// <summary>Returns the number the mail was directed to</summary>
        public override string ToString()
        {
            return mStrToNumber;
        }
        #endregion
    }

}
