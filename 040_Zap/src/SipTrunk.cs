using System;

namespace Zap
{
    /// <summary>
    /// Represents a SipTrunk. Each sip trunk has two gateways (primary and secondary) that are polled
    /// for their status by the zap networking core.
    /// </summary>
    public class SipTrunk
    {
        string mStrName;
        SipTrunkStatus mStatusPrimary;
        SipTrunkStatus mStatusSecondary;

        /// <summary>Don't use. This is only meant for xml serialization.</summary>
        public SipTrunk()
        {
            // Both gateways start as empty status objects, so StatusPrimary and StatusSecondary
            // are never null.
            mStrName = "";
            mStatusPrimary = new SipTrunkStatus();
            mStatusSecondary = new SipTrunkStatus();
        }

        internal SipTrunk(string name, SipTrunkStatus primary, SipTrunkStatus secondary)
        {
            mStrName = name;
            // A null gateway status is swapped for an empty one, keeping the never-null rule.
            mStatusPrimary = (primary == null ? new SipTrunkStatus() : primary);
            mStatusSecondary = (secondary == null ? new SipTrunkStatus() : secondary);
        }

        internal SipTrunk(string name, string primaryIP, string primaryStatusString, SipStatus primaryStatusEnum, string secondaryIP, string secondaryStatusString, SipStatus secondaryStatusEnum)
        {
            mStrName = name;
            mStatusPrimary = new SipTrunkStatus(primaryIP, primaryStatusString, primaryStatusEnum);
            mStatusSecondary = new SipTrunkStatus(secondaryIP, secondaryStatusString, secondaryStatusEnum);
        }

        /// <summary>Name of the sip-trunk.</summary>
        public string Name { get { return mStrName; } }

        /// <summary>The primary gateway</summary>
        public SipTrunkStatus StatusPrimary { get { return mStatusPrimary; } }

        /// <summary>The secondary gateway</summary>
        public SipTrunkStatus StatusSecondary { get { return mStatusSecondary; } }

        #region Overrides
        /// <summary>Compares names of siptrunks</summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            SipTrunk c = (SipTrunk)obj;
            // A trunk is identified by name only; gateway status changes do not affect equality or
            // hashing.
            return mStrName.Equals(c.mStrName);
        }
        /// <summary>Returns hashcode based on name only</summary>
        public override int GetHashCode()
        {
            return mStrName.GetHashCode();
        }
        /// <summary>Returns name of siptrunk</summary>
        public override string ToString()
        {
            return mStrName;
        }
        #endregion
    }
}
