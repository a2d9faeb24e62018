/*
 * Runs the parser's organisation group queries through MsSqlHandler for the logged-in user's
 * directory dn. The dn is looked up the first time a query needs it and is then cached. Each
 * public method catches any exception, logs it and returns an empty fallback (an empty list, 0,
 * all-false or an empty array), so callers never see a database failure.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Obtains the organisation groups of the logged-in ZyDesk user from MsSql.
    /// </summary>
    public class OrganizationGroupProvider
    {
        private const string logId = "OrganizationGroupProvider";
        private MsSqlHandler mssqlHandler;
        private string userid;
        private OrganizationGroupParser parser;
        /// <summary>
        /// Null until first resolved. It becomes the empty string when the user has no row.
        /// </summary>
        private string usr_dn;

        public OrganizationGroupProvider(MsSqlHandler mssqlHandler, string userid, OrganizationGroupParser parser)
        {
            this.mssqlHandler = mssqlHandler;
            this.userid = userid;
            this.parser = parser;
        }

        /// <summary>
        /// The directory dn of the ZyDesk user, read once.
        /// </summary>
        private string UsrDn
        {
            get
            {
                // Null means not yet read. An empty result stores string.Empty, so a user without
                // a row is not queried again. If the request throws, nothing is stored and the
                // next call retries. The exception then reaches the calling method's catch,
                // because every UsrDn use sits inside a try.
                if (this.usr_dn == null)
                {
                    string[] dns = this.mssqlHandler.Request(this.parser.ReadUsrDn(this.userid), r => r.GetString(0));
                    // Only the first row counts if several match the user id.
                    this.usr_dn = dns.Length > 0 ? dns[0] : string.Empty;
                }
                return this.usr_dn;
            }
        }

        /// <summary>
        /// Every organisation group with the group it belongs to (Membership null at the top).
        /// </summary>
        public List<OrganizationGroup> FindOrganizationGroupMemberships()
        {
            var result = new List<OrganizationGroup>();
            try
            {
                // A failure keeps whatever was added before it, which is normally nothing, and the
                // list is returned either way.
                result.AddRange(this.mssqlHandler.Request(this.parser.ReadOrganizationGroups(UsrDn), this.parser.ParseOrganizationGroup));
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "FindOrganizationGroupMemberships: Failed", ex);
            }
            return result;
        }

        public int PublicGroupsCount()
        {
            try
            {
                // COUNT(*) yields one row. If the request returns none, the index throws and the
                // catch below turns that into 0.
                return this.mssqlHandler.Request(this.parser.ReadOrganizationGroupsCount(UsrDn), r => r.GetInt32(0))[0];
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "PublicGroupsCount: Failed", ex);
            }
            return 0;
        }

        /// <summary>
        /// Tells for each given group (by dn) whether it has members.
        /// </summary>
        public Dictionary<string, bool> OrganizationGroupsHasMembers(List<OrganizationGroup> groups)
        {
            var result = new Dictionary<string, bool>();
            var counts = new Dictionary<string, int>();
            try
            {
                // Groups without members have no row here, since the inner join drops them, so
                // they are absent from counts.
                foreach (var count in this.mssqlHandler.Request(this.parser.ReadMemberCounts(UsrDn), r => new KeyValuePair<string, int>(r.GetString(0), r.GetInt32(1))))
                {
                    // The indexer overwrites instead of throwing if a dn repeats.
                    counts[count.Key] = count.Value;
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "OrganizationGroupsHasMembers: Failed", ex);
            }
            // This runs even after a failed query. With counts empty, every group then maps to
            // false.
            foreach (OrganizationGroup group in groups)
            {
                int count;
                // Worked case: counts {A:3} and groups A, B give A true and B false. A dn listed
                // twice simply overwrites its own entry.
                result[group.Dn] = counts.TryGetValue(group.Dn, out count) && count > 0;
            }
            return result;
        }

        /// <summary>
        /// The users that are members of organisation groups, with the group's dn.
        /// </summary>
        public IEnumerable<OrganizationGroupMember> OrganizationGroupMemberUsers()
        {
            try
            {
                return this.mssqlHandler.Request(this.parser.ReadMemberUsers(UsrDn), this.parser.ParseMember);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "OrganizationGroupMemberUsers: Failed", ex);
            }
            // A fresh empty array on failure, never null.
            return new OrganizationGroupMember[0];
        }
    }
}
