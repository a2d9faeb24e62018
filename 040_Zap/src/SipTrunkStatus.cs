using System;

namespace Zap
{
    /// <summary>
    /// Represents the status of a sip-gateway, based on a keepalive/SIP OPTIONS ping towards the proxy server.
    /// </summary>
    public class SipTrunkStatus
    {
        private string mStrIP;
        private string mStrStatusString;
        private SipStatus mEnumStatus;

        /// <summary>Don't use. This is only meant for xml serialization.</summary>
        public SipTrunkStatus()
        {
            // Empty IP and status with SipStatus.Other mean no poll result yet.
            mStrIP = "";
            mStrStatusString = "";
            mEnumStatus = SipStatus.Other;
        }
        internal SipTrunkStatus(string ip, string statusString, SipStatus statusEnum)
        {
            mStrIP = ip;
            mStrStatusString = statusString;
            mEnumStatus = statusEnum;
        }
        /// <summary>IP of the sip-gateway</summary>
        public string IP { get { return mStrIP; } }
        /// <summary>Status in string form (ie SIP response)</summary>
        public string StatusString { get { return mStrStatusString; } }
        /// <summary>Status in enum form (only OK is actually functional by the coreengine, rest are only for statistics/monitoring)</summary>
        public SipStatus StatusEnum { get { return mEnumStatus; } }

        #region Overrides
        /// <summary>Compares all fields</summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            SipTrunkStatus c = (SipTrunkStatus)obj;
            // All three fields must match, yet the hash uses only the status string, which equal
            // instances share.
            return mStrIP.Equals(c.mStrIP) && mStrStatusString.Equals(c.mStrStatusString) && mEnumStatus.Equals(c.mEnumStatus);
        }
        /// <summary>Returns hashcode based on status string</summary>
        public override int GetHashCode()
        {
            return mStrStatusString.GetHashCode();
        }
        /// <summary>Returns status string</summary>
        public override string ToString()
        {
            return mStrStatusString;
        }
        #endregion
    }
}
