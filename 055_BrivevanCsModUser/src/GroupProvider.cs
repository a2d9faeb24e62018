/*
 * GroupProvider reads groups, group members and users from a SQL Server database for the user
 * module. Each method asks the shared GroupParser for a statement, runs it through
 * MsSqlHandler.Request with a row-mapping callback, and returns the mapped rows, sometimes sorted.
 * The constructor configures the parser once with the hidden client groups and the database
 * version. GroupMembers, GroupsHasMembers and PrivateGroupUsersRecursive read UsrDn, so SetUsrDn
 * must be called before them. Some methods log failures and return 0 or empty results, some return
 * null, and others let exceptions reach the caller, the iterator methods doing so only when
 * enumerated.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Obtains groups from MsSql
    /// </summary>
    public class GroupProvider
    {
        private const string logId = "GroupProvider";
        private GroupParser parser = null;
        /// <summary>
        /// Owner passed to the root-group and private-group-user statements.
        /// </summary>
        private string zyowner = "";
        private string usr_dn = null;

        /// <summary>
        /// Throws for both null and empty, so an empty string counts as unset.
        /// </summary>
        private string UsrDn
        {
            get
            {
                if (String.IsNullOrEmpty(usr_dn))
                    throw new Exception("UsrDn is not set");
                return usr_dn;
            }
        }

        public void SetUsrDn(string usr_dn)
        {
            this.usr_dn = usr_dn;
        }

        MsSqlHandler mssqlHandler = null;

        /// <summary>
        /// The parser object passed in is configured in place, so anything else holding the same
        /// parser sees the hidden groups and version set here.
        /// </summary>
        public GroupProvider(MsSqlHandler mssqlHandler, string owner, GroupParser parser, string hiddenClientGroups)
        {
            this.mssqlHandler = mssqlHandler;
            zyowner = owner;
            this.parser = parser;
            this.parser.SetHiddenClientGroups(hiddenClientGroups);
            // A failure reading the version is only logged, so construction still succeeds.
            SetIsDB17OrGreater();
        }
        
        private void SetIsDB17OrGreater()
        {
            try
            {
                int version = mssqlHandler.DBVersion;
                parser.SetIsDB17OrGreater(version);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SetIsDB17OrGreater: Failed", ex);
            }
        }
        
        public event GroupEventHandler GroupUpdate;
        public event GroupEventHandler MemberUpdate;
        public event GroupEventHandler LocationUpdate;

        public virtual int PublicGroupsCount()
        {
            try
            {
                var statement = parser.ReadPublicGroupsCount();
                var result = mssqlHandler.Request(statement, r =>  r.GetInt32(0));
                // An empty result makes the index throw, which is caught below, so no rows and a
                // failed query both give 0.
                return result[0];
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "PublicGroupsCount: Failed", ex);
            }
            return 0;
        }

        public virtual List<Group> PublicGroups()
        {
            var result = new List<Group>();
            try
            {
                var statement = parser.ReadPublicGroups();
                result.AddRange(mssqlHandler.Request(statement, parser.ParseGroup));
                // Sorted by name, ignoring case under the current culture, so the order can differ
                // between cultures.
                result.Sort(delegate(Group g1, Group g2) { return String.Compare(g1.Name, g2.Name, StringComparison.CurrentCultureIgnoreCase); });
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "PublicGroups: Failed", ex);
            }
            return result;
        }

        /// <summary>
        /// Returns null in case of database failure
        /// </summary>
        /// <param name="dn"></param>
        /// <returns></returns>
        public virtual Group PublicGroup(string dn)
        {
            try
            {
                // No matching row also throws on the index, so null means either not found or a
                // database failure.
                return mssqlHandler.Request(parser.ReadPublicGroup(dn), parser.ParseGroup)[0];
            }
            catch
            {
                return null;
            }
        }

        public virtual IEnumerable<Group> MsUsrGroups()
        {
            // When the connection is closed the sequence is empty and no statement is built.
            if (mssqlHandler.IsOpen)
            {
                var statement = parser.ReadMsUsrGroups();
                foreach (var group in mssqlHandler.Request(statement, parser.ParseGroup))
                    yield return group;
            }
        }

        /// <summary>
        /// Uses its own usr_id and usr_dn arguments, not the value set by SetUsrDn; the query runs
        /// only when the result is first enumerated.
        /// </summary>
        public virtual IEnumerable<Group> LocalUsersGroups(int usr_id, string usr_dn)
        {
            var statement = parser.ReadUserGroups(usr_id, usr_dn);
            foreach (var group in mssqlHandler.Request(statement, parser.ParseGroup))
                yield return group;
        }

        /// <summary>
        /// Returns null in case of database failure
        /// </summary>
        /// <param name="dn"></param>
        /// <returns></returns>
        public virtual Group PrivateGroup(string dn)
        {
            try
            {
                return mssqlHandler.Request(parser.ReadPrivateGroup(dn), parser.ParseGroup)[0];
            }
            catch
            {
                return null;
            }
        }

        public virtual bool HasLocations(string groupDn)
        {
            // No try block here: a database error, or an empty result at the index below, reaches
            // the caller.
            var statement = parser.LocationCount(groupDn);
            var result = new List<int>(mssqlHandler.Request(statement, parser.ParseLocationCount));
            return result[0] > 0;
        }

        public virtual IEnumerable<GroupMember> GroupMembers(string groupDn)
        {
            var result = new List<GroupMember>();
            // The parser may return several statements; their members are merged into one list
            // before sorting.
            foreach (var statement in parser.ReadGroupMembers(UsrDn, groupDn))
            {
                result.AddRange(mssqlHandler.Request(statement, parser.ParseGroupMember));
            }
            
            // Sorted with culture-sensitive CompareTo, not the ignore-case comparison used for
            // groups.
            result.Sort((m1, m2) => { return m1.DisplayName.CompareTo(m2.DisplayName); });
            return result;
        }

        /// <summary>
        /// One row of the has-members query: a group dn and its member count.
        /// </summary>
        struct GroupMemberCount
        {
            public readonly string GroupDn;
            public readonly int MemberCount;

            public GroupMemberCount(string groupdn, int membercount)
            {
                GroupDn = groupdn;
                MemberCount = membercount;
            }
        }

        public virtual Dictionary<string, bool> GroupsHasMembers(List<Group> groups)
        {
            var result = new Dictionary<string, bool>();
            // An empty input skips the query and returns an empty dictionary.
            if (groups.Count > 0)
            {
                try
                {
                    var statement = parser.ReadGroupHasMembers(UsrDn, groups);
                    // Column 0 is read as the group dn and column 1 as its member count.
                    var res = mssqlHandler.Request(statement, r=> {return new GroupMemberCount(r.GetString(0), r.GetInt32(1));});
                    for (int k = 0; k < res.Length; k++)
                        result[res[k].GroupDn] = res[k].MemberCount > 0;

                }
                catch (Exception ex)
                {
                    // On failure the dictionary is returned as filled so far.
                    Log.LogExceptionLowLevel(logId, "GroupsHasMembers: Failed", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the fallback for DBNull; otherwise it unboxes directly, so the column's type
        /// must match TResult exactly or an InvalidCastException is thrown.
        /// </summary>
        private TResult Reader<TResult>(System.Data.Common.DbDataReader reader, int index, TResult nullresult)
        {
            if (reader.GetValue(index) is System.DBNull)
                return nullresult;
            return (TResult)reader.GetValue(index);
        }
        
        public virtual User[] PrivateGroupUsersRecursive(string gdn)
        {
            try
            {
                var statement = parser.SelectUsersFromPrivateGroup(gdn, zyowner, UsrDn);
                // Columns 0, 1 and 2 fill the User; NULLs become 0 or an empty string.
                return mssqlHandler.Request(statement, r=>{return new User(Reader<int>(r, 0, 0), Reader<string>(r, 1, ""), Reader<string>(r, 2, ""));});
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "PrivateGroupUsersRecursive: Failed", ex);
            }
            // Reached only after a logged failure, giving an empty array instead of null.
            return new User[] { };
        }

        public virtual IEnumerable<Group> ParentGroups(string groupDn)
        {
            // Not guarded: errors surface when the caller enumerates.
            var statement = parser.ReadPrivateParentGroups(groupDn);
            foreach (var group in mssqlHandler.Request(statement, parser.ParseGroup))
                yield return group;
        }

        public virtual IEnumerable<Group> ChildGroups(string groupDn)
        {
            var statement = parser.ReadChildGroups(groupDn);
            foreach (var group in mssqlHandler.Request(statement, parser.ParseGroup))
                yield return group;
        }

        public virtual IEnumerable<Group> PrivateRootGroups()
        {
            var result = new List<Group>();
            // Unlike PrivateRootGroupsCount, failures here propagate to the caller.
            var statement = parser.ReadRootGroups(zyowner);
            result.AddRange(mssqlHandler.Request(statement, parser.ParseGroup));
            result.Sort(delegate(Group g1, Group g2) { return String.Compare(g1.Name, g2.Name, StringComparison.CurrentCultureIgnoreCase); });
            return result;
        }

        /// <summary>
        /// Returns 0 in case of database failure
        /// </summary>
        /// <returns></returns>
        public virtual int PrivateRootGroupsCount()
        {
            try
            {
                var statement = parser.ReadRootGroupsCount(zyowner);
                // As with PublicGroupsCount, no rows and a failed query both give 0.
                return mssqlHandler.Request(statement, r=> { return r.GetInt32(0); })[0];
            }
            catch
            {
                return 0;
            }
        }
        
        #region Protected Methods

        /// <summary>
        /// Raises the OnGroupUpdate Event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnGroupUpdate(GroupEventArgs e)
        {
            // Protected so derived classes can raise the event; the null check skips raising it
            // when no handler is attached.
            if (GroupUpdate != null)
                GroupUpdate(this, e);
        }

        /// <summary>
        /// Raises the OnMemberUpdate Event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnMemberUpdate(GroupEventArgs e)
        {
            if (MemberUpdate != null)
                MemberUpdate(this, e);
        }

        /// <summary>
        /// Raises the OnLocationUpdate Event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnLocationUpdate(GroupEventArgs e)
        {
            if (LocationUpdate != null)
                LocationUpdate(this, e);
        }

        #endregion
    }
}
