/*
 * Represents one named BroadWorks service assigned to a user id, read from a SQL row of id and
 * name. Equality, hashing, ordering and ToString use only ServiceName. The static well-known
 * services, created with user id 0, therefore compare equal to any user's row with the same name
 * and work as HashSet lookup keys. Empty is the instance with an empty name.
 */
using System;
using System.Data.Common;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.Operator.PBX.Broadworks
{
    public class BroadworksUserService : IComparable<BroadworksUserService>, IEquatable<BroadworksUserService>
    {
        #region Empty/null
        public static readonly BroadworksUserService Empty = new BroadworksUserService(0, string.Empty);
        #endregion

        #region The few and rumors about Broadworks UserServices
        /// <summary>
        /// User id 0 here does not matter for matching, because comparisons ignore UsrId.
        /// </summary>
        public static readonly BroadworksUserService VoiceMail = new BroadworksUserService(0, "Voice Mail");
        public static readonly BroadworksUserService DoNotDisturb = new BroadworksUserService(0, "Do Not Disturb");
        public static readonly BroadworksUserService MobilePhone = new BroadworksUserService(0, "Mobile Phone");
        public static readonly BroadworksUserService CallForwarding = new BroadworksUserService(0, "Call Forwarding Always");
        public static readonly BroadworksUserService ThirdPartyVoiceMail = new BroadworksUserService(0, "Third-Party Voice Mail Support");
        #endregion

        public readonly int UsrId;
        public readonly string ServiceName;

        public static BroadworksUserService FromSqlReader(DbDataReader reader)
        {
            // Column 0 must be an int and column 1 a string; a database null in either column
            // makes the getter throw.
            return new BroadworksUserService(reader.GetInt32(0), reader.GetString(1));
        }

        public bool IsEmpty
        {
            // == is not overloaded, so this is reference equality: only the Empty instance itself
            // counts, not another object with an empty name.
            get { return this == Empty; }
        }

        /// <summary>
        /// Private, so instances come only from the static fields and FromSqlReader.
        /// </summary>
        private BroadworksUserService(int usrid, string servicename)
        {
            UsrId = usrid;
            ServiceName = servicename;
        }

        public override bool Equals(object obj)
        {
            if (obj is BroadworksUserService)
            {
                // UsrId is ignored: the same name under different user ids counts as equal.
                return (obj as BroadworksUserService).ServiceName == ServiceName;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the name alone, matching Equals; a null ServiceName would throw here.
            return ServiceName.GetHashCode();
        }

        public override string ToString()
        {
            return ServiceName;
        }

        int IComparable<BroadworksUserService>.CompareTo(BroadworksUserService other)
        {
            // string.CompareTo compares using the current culture, so the sort order can change
            // with the culture.
            return ServiceName.CompareTo(other.ServiceName);
        }

        public bool Equals(BroadworksUserService other)
        {
            // Unlike Equals(object), a null argument throws here instead of returning false.
            return other.ServiceName == ServiceName;
        }
    }
}
