/*
 * Builds T-SQL text for reading and changing groups, their members and where they sit in a group
 * tree, and turns result rows into Group and GroupMember objects. Nearly every method joins
 * escaped values into a string and wraps it in a SqlStatement. SelectUsersFromPrivateGroup is the
 * exception: it returns a SqlCommand with parameters over a script held in resources. An instance
 * holds three pieces of shared state: the profile id that limits public groups to the profile, a
 * quoted list of hidden group dns, and a flag set from the database version that chooses between
 * the is_hidden column and that list. Call both setters before building the read queries. Reads
 * run under READ UNCOMMITTED in an explicit transaction or with NOLOCK, and the Parse methods
 * expect columns in the order the Read statements select them.
 */
namespace Brivevan.Cs.Mod.User
{
    using System.Data.Common;
    using System.Collections.Generic;
    using System;
    using Brivevan.Cs.Lib.Data.Sql;
    using Brivevan.Cs.Mod.User.InnerTypes;
    using System.Text;
    using SqlStatement = Brivevan.Cs.Lib.Data.Sql.Statement;

    /// <summary>
    /// Datenbankzugriff auf Gruppen.
    /// </summary>
    public class GroupParser
    {
        /// <summary>
        /// Passed to zydesk_profile_group_ids_get by CreateInProfileGroup, so ReadUserGroups,
        /// ReadPublicGroups and ReadPublicGroupsCount only return groups of this profile; it is set
        /// once in the constructor.
        /// </summary>
        private int profile_id;
        /// <summary>
        /// SQL list literal of hidden group dns, placed inside "dn IN (...)" by the branches taken
        /// when isDB17OrGreater is false.
        /// </summary>
        private string hiddenClientGroupsForSql = "";
        /// <summary>
        /// Defaults to true, so unless SetIsDB17OrGreater is called, queries filter on
        /// usr_workset.is_hidden instead of the hidden list.
        /// </summary>
        private bool isDB17OrGreater = true;

        public GroupParser(int profile_id)
        {
            this.profile_id = profile_id;
        }

        public void SetHiddenClientGroups(string hiddenClientGroups)
        {
            // Each ";" separator becomes "','" and the whole is wrapped in quotes, so "A;B"
            // becomes 'A','B' (if Escape leaves A and B unchanged). Escape runs before the quotes
            // are added, so those quotes stay as list delimiters.
            this.hiddenClientGroupsForSql = "'" + SqlStatement.Escape(hiddenClientGroups).Replace(";", "','") + "'";
        }

        public void SetIsDB17OrGreater(int ver)
        {
           // For example, ver 16 gives false and selects the hidden-list branches, while 17 or
           // higher gives true and uses is_hidden.
           this.isDB17OrGreater = ver >= 17;
        }

        /// <summary>
        /// Deletes only the zydesk_group row for this dn; the group's member and location rows are
        /// removed separately through RemoveMembers and RemoveLocations.
        /// </summary>
        internal SqlStatement RemoveGroup(string dn)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("DELETE FROM zydesk_group");
            sb.AppendLine("WHERE group_dn = N'" + SqlStatement.Escape(dn) + "';");

            return new SqlStatement(sb.ToString());
        }

        internal SqlStatement RenameGroup(string dn, string name)
        {
            StringBuilder sb = new StringBuilder();

            // The name goes through UserParser.EscapeO rather than SqlStatement.Escape, the same
            // as in InsertZydeskGroup, so both writers store group_name the same way.
            sb.AppendLine("UPDATE zydesk_group SET group_name = N'" + UserParser.EscapeO(name) + "'");
            sb.AppendLine("WHERE group_dn = N'" + SqlStatement.Escape(dn) + "';");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Deletes one placement of a group of the given type. A null or empty parent marks a root
        /// placement, which must be matched with IS NULL because "= NULL" never matches in SQL.
        /// </summary>
        internal SqlStatement RemoveLocation(string dn, GroupType grouptype, string parent)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("DELETE FROM zydesk_group_locations");
            if (string.IsNullOrEmpty(parent))
            {
                // Root placements are written with a NULL parent by InsertZydeskGroupLocation, so
                // this branch is the one that removes them.
                sb.AppendLine("WHERE (group_dn = N'" + SqlStatement.Escape(dn) + "' AND group_type = " + ((int)grouptype).ToString() + " AND parent_group_dn IS NULL);");
            }
            else
            {
                sb.AppendLine("WHERE (group_dn = N'" + SqlStatement.Escape(dn) + "' AND group_type = " + ((int)grouptype).ToString() + " AND parent_group_dn = N'" + SqlStatement.Escape(parent) + "');");
            }

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Unlike RemoveLocation, this removes every placement of the dn with that type, whatever
        /// its parent.
        /// </summary>
        internal SqlStatement RemoveLocations(string dn, GroupType grouptype)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("DELETE FROM zydesk_group_locations");
            sb.AppendLine("WHERE group_dn = N'" + SqlStatement.Escape(dn) + "' AND group_type = " + ((int)grouptype).ToString() + ";");

            return new SqlStatement(sb.ToString());
        }

        internal SqlStatement LocationCount(string dn)
        {
            // Counts placements of the dn across all group types and parents; the single result
            // row is read by ParseLocationCount.
            return new SqlStatement("SELECT COUNT(*) FROM zydesk_group_locations WITH(NOLOCK) WHERE group_dn = N'" + SqlStatement.Escape(dn) + "'");
        }

        internal int ParseLocationCount(DbDataReader reader)
        {
            // COUNT(*) returns an int, so column 0 is read with GetInt32.
            return reader.GetInt32(0);
        }

        /// <summary>
        /// Inserts one membership row and is the counterpart of RemoveMember, which deletes every
        /// row for the same group and member pair.
        /// </summary>
        internal SqlStatement AddMember(string dn, string member)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("INSERT INTO zydesk_group_members");
            sb.AppendLine(" (group_dn, member_dn)");
            sb.AppendLine("  VALUES");
            sb.AppendLine(" (N'" + SqlStatement.Escape(dn) + "', N'" + SqlStatement.Escape(member) + "');");

            return new SqlStatement(sb.ToString());
        }

        internal SqlStatement RemoveMember(string dn, string member)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("DELETE FROM zydesk_group_members");
            sb.AppendLine("WHERE group_dn = N'" + SqlStatement.Escape(dn) + "' AND member_dn = N'" + SqlStatement.Escape(member) + "';");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Clears every member row of the group; the group's own row in zydesk_group is left as it
        /// is.
        /// </summary>
        internal SqlStatement RemoveMembers(string dn)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("DELETE FROM zydesk_group_members");
            sb.AppendLine("WHERE group_dn = N'" + SqlStatement.Escape(dn) + "';");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Builds a condition that is true when system_name is neither SyncName.Domino nor
        /// SyncName.ZyDesk, or when it is one of those two and initials contain token. With
        /// colidentifier "u" the columns are read as u.system_name and u.initials.
        /// </summary>
        private string CreateSameGroup(string colidentifier, string token)
        {
            return string.Format("((({0}.system_name = '{2}' OR {0}.system_name = '{3}') AND {0}.initials LIKE N'%{1}%') OR (({0}.system_name != '{2}') AND ({0}.system_name != '{3}')))", colidentifier, token, SyncName.Domino, SyncName.ZyDesk);
        }

        /// <summary>
        /// Lists every directory group, hidden ones excluded, with no profile filter, unlike
        /// ReadPublicGroups. Both branches return group_dn, group_name and an empty group_owner,
        /// the order ParseGroup reads.
        /// </summary>
        internal SqlStatement ReadMsUsrGroups()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            if (isDB17OrGreater) 
            {
                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, '' AS group_owner");
                sb.AppendLine("FROM usr_workset u ");
                // A row whose is_hidden is NULL is also left out, because NOT applied to an
                // unknown comparison is not true.
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND NOT u.is_hidden = 1");
                sb.AppendLine("ORDER BY u.display_name ASC;");
            }
            else
            {
                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, '' AS group_owner");
                sb.AppendLine("FROM usr_workset u ");
                // Before version 17 hidden groups are found by looking up the usr_ids of the dns
                // in hiddenClientGroupsForSql and excluding them.
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND u.usr_id NOT IN (select usr_id from usr_workset where dn IN (" + this.hiddenClientGroupsForSql + "))");
                sb.AppendLine("ORDER BY u.display_name ASC;");
            }

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil.
        /// </summary>
        private string PrepareForApostrophe(string s)
        {
            return s.Replace("'", "''");
        }

        /// <summary>
        /// Returns the union of two sets: directory groups the user belongs to through
        /// member_workset, matched by numeric userid, and groups the user is placed in through
        /// zydesk_usr_location, matched by user_dn. Both halves apply the hidden filter and the
        /// profile filter, and UNION keeps a group that is in both sets only once.
        /// </summary>
        internal SqlStatement ReadUserGroups(int userid, string user_dn)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            if (isDB17OrGreater)
            {
                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, '' AS group_owner");
                sb.AppendLine("FROM  usr_workset u ");
                sb.AppendLine("INNER JOIN member_workset m on u.usr_id = m.group_id");
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND m.usr_id = " + userid.ToString() + " AND NOT u.is_hidden = 1 AND " + this.CreateInProfileGroup("u"));

                sb.AppendLine("UNION");

                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, '' AS group_owner");
                sb.AppendLine("FROM  usr_workset u ");
                sb.AppendLine("INNER JOIN zydesk_usr_location zul on u.dn = zul.group_dn");
                // user_dn has its quotes doubled here rather than passing through Escape. If no
                // zydesk_usr row has this dn, the subquery yields NULL and this half returns no
                // rows.
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND zul.zydesk_usr_id = (SELECT id FROM zydesk_usr zu WHERE zu.dn = N'" + user_dn.Replace("'", "''") + "') AND NOT u.is_hidden = 1 AND " + this.CreateInProfileGroup("u"));
            }
            else
            {
                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, '' AS group_owner");
                sb.AppendLine("FROM  usr_workset u ");
                sb.AppendLine("INNER JOIN member_workset m on u.usr_id = m.group_id");
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND m.usr_id = " + userid.ToString() + " AND u.usr_id NOT IN (select usr_id from usr_workset where dn IN (" + this.hiddenClientGroupsForSql + ")) AND " + this.CreateInProfileGroup("u"));

                sb.AppendLine("UNION");

                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, '' AS group_owner");
                sb.AppendLine("FROM  usr_workset u ");
                sb.AppendLine("INNER JOIN zydesk_usr_location zul on u.dn = zul.group_dn");
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND zul.zydesk_usr_id = (SELECT id FROM zydesk_usr zu WHERE zu.dn = N'" + user_dn.Replace("'", "''") + "') AND u.usr_id NOT IN (select usr_id from usr_workset where dn IN (" + this.hiddenClientGroupsForSql + ")) AND " + this.CreateInProfileGroup("u"));
            }

            // Appended after both branches, so it sorts the united result rather than only one
            // half.
            sb.AppendLine("ORDER BY u.display_name ASC;");

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Every group in the profile that is not hidden. The owner is N'' so ParseGroup always
        /// reads a non-NULL string.
        /// </summary>
        internal SqlStatement ReadPublicGroups()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            if (isDB17OrGreater)
            {
                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, N'' AS group_owner");
                sb.AppendLine("FROM usr_workset u ");
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND NOT u.is_hidden = 1 AND " + this.CreateInProfileGroup("u"));
                sb.AppendLine("ORDER BY u.display_name ASC;");
            }
            else
            {
                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, N'' AS group_owner");
                sb.AppendLine("FROM usr_workset u ");
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND u.usr_id NOT IN (select usr_id from usr_workset where dn IN (" + this.hiddenClientGroupsForSql + ")) AND " + this.CreateInProfileGroup("u"));
                sb.AppendLine("ORDER BY u.display_name ASC;");
            }

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        private string CreateInProfileGroup(string colidentifier)
        {
            // The profile id is an int, so it goes in unquoted: with "u" and 5 the result is
            // "u.usr_id IN (SELECT id FROM [dbo].[zydesk_profile_group_ids_get](5))".
            return string.Format("{0}.usr_id IN (SELECT id FROM [dbo].[zydesk_profile_group_ids_get]({1}))", colidentifier, this.profile_id);
        }

        /// <summary>
        /// Looks up a row by dn alone, without the type, hidden or profile filters, so any
        /// usr_workset row with that dn comes back as a Group.
        /// </summary>
        internal SqlStatement ReadPublicGroup(string dn)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, N'' AS group_owner");
            sb.AppendLine("FROM  usr_workset u WITH(NOLOCK)");
            sb.AppendLine("WHERE u.dn = N'" + SqlStatement.Escape(dn) + "';");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Uses the same filters as ReadPublicGroups for each version, so the count matches the
        /// length of that list; it returns a single int.
        /// </summary>
        internal SqlStatement ReadPublicGroupsCount()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            if (isDB17OrGreater) 
            {
                sb.AppendLine("SELECT COUNT(*)");
                sb.AppendLine("FROM usr_workset u ");
                sb.AppendLine("WHERE u.usr_type_name = 'Group' AND NOT u.is_hidden = 1 AND " + this.CreateInProfileGroup("u") + ";");
            }
            else 
            {
                sb.AppendLine("SELECT COUNT(*)");
                sb.AppendLine("FROM usr_workset u ");
                sb.AppendLine("WHERE (u.usr_type_name = 'Group' AND u.usr_id NOT IN (select usr_id from usr_workset where dn IN (" + this.hiddenClientGroupsForSql + "))) AND " + this.CreateInProfileGroup("u") + ";");
            }

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Reads a private group from zydesk_group, where group_owner holds the owner's value
        /// instead of the empty owner the directory queries return.
        /// </summary>
        internal SqlStatement ReadPrivateGroup(string dn)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SELECT group_dn, group_name, group_owner");
            sb.AppendLine("FROM zydesk_group WITH(NOLOCK)");
            sb.AppendLine("WHERE group_dn = N'" + SqlStatement.Escape(dn) + "';");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// An iterator that yields one statement. Its body, including the Escape calls, runs only
        /// when the caller enumerates it. The inner derived table res gathers members from four
        /// sources and tags each row with the requested group dn. The outer UNION then adds shared
        /// users owned by usr_dn. Rows come back as group_dn, member_dn, display_name, the order
        /// ParseGroupMember reads.
        /// </summary>
        internal IEnumerable<SqlStatement> ReadGroupMembers(string usr_dn, string groupDn)
        {
            string gdn = SqlStatement.Escape(groupDn);
            string udn = SqlStatement.Escape(usr_dn);

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            // AppendFormat adds no line break, so the AppendLine below ends the SELECT line before
            // FROM.
            sb.AppendFormat(@"SELECT N'" + gdn + "' AS group_dn, res.member_dn, res.display_name");

            sb.AppendLine();
            sb.AppendLine("FROM");
            sb.AppendLine("(");
            sb.AppendLine("SELECT uw.dn AS member_dn, uw.display_name FROM usr_workset uw");

           // Verteiler und Gruppen kommen aus der zweiten tabelle
           sb.AppendLine();
            // Directory members: workset users whose membership row points to the usr_id of the
            // group with this dn.
            sb.AppendLine("INNER JOIN member_workset mw on uw.usr_id = mw.usr_id");
            sb.AppendLine("WHERE mw.group_id IN ");
            sb.AppendLine("(");
            sb.AppendLine("SELECT usr_id FROM usr_workset WHERE dn = N'"+ gdn  + "'");
            sb.AppendLine(")");

            sb.AppendLine("UNION");

            // Zyren User und Gruppen
            sb.AppendLine("SELECT zgm.member_dn, uw.display_name FROM zydesk_group_members zgm");
            // Explicit members stored in zydesk_group_members whose dn is also a directory entry;
            // the display name comes from usr_workset.
            sb.AppendLine("INNER JOIN usr_workset uw on zgm.member_dn = uw.dn");
            sb.AppendLine("WHERE zgm.group_dn = N'" + gdn + "'");

            sb.AppendLine("UNION");

            // Zyren User aus Locations
            sb.AppendLine("SELECT zu.dn as member_dn, zu.displayname as display_name FROM zydesk_usr zu WHERE id IN ");
            sb.AppendLine("(");
            sb.AppendLine("SELECT zul.zydesk_usr_id FROM zydesk_usr_location zul WHERE zul.group_dn = N'" + gdn + "'");
            sb.AppendLine(")");
            sb.AppendLine("AND ");
            sb.AppendLine("(");
            // Keeps only location users for whom zydeskUsrAvailableInGroup returns 1 when given
            // the viewer's dn and the user's id.
            sb.AppendLine("SELECT [dbo].[zydeskUsrAvailableInGroup](N'" + udn + "', id)");
            sb.AppendLine(") = 1");

            sb.AppendLine("UNION");

            // Explicit members whose dn is a zydesk_usr instead of a directory entry, so the
            // display name comes from zu.displayname.
            sb.AppendLine("SELECT zgm.member_dn, zu.displayname as display_name FROM zydesk_group_members zgm");
            sb.AppendLine("INNER JOIN zydesk_usr zu on zgm.member_dn = zu.dn");
            sb.AppendLine("WHERE zgm.group_dn = N'" + gdn + "'");

            // Ends the derived table; its rows receive the constant group dn from the outer
            // SELECT.
            sb.AppendLine(") res");

            sb.AppendLine("UNION");
            /* Members form "Freigabe" */
            sb.AppendLine("SELECT zul.group_dn AS group_dn, zu.dn AS member_dn, zu.displayname AS display_name FROM zydesk_usr zu");
            sb.AppendLine("INNER JOIN zydesk_usr_location zul ON zu.id = zul.zydesk_usr_id");
            sb.AppendLine("WHERE zul.group_dn = N'" + gdn + "' AND zu.owner_dn = N'" + udn + "' AND zu.showforme = '1'");

            // Sorts the combined rows of both outer SELECTs by display name.
            sb.AppendLine("ORDER BY display_name");

            sb.AppendLine("COMMIT TRANSACTION;");

            yield return new SqlStatement(sb.ToString());
        }

        internal SqlStatement ReadGroupHasMembers(string usr_dn, IEnumerable<Group> groups)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            sb.AppendLine("DECLARE @gdn TABLE (dn NVARCHAR(256) COLLATE DATABASE_DEFAULT NULL)");
            sb.AppendLine("INSERT INTO @gdn");

            // Ensures UNION ALL is written only between rows, never before the first one.
            bool first = true;

            foreach (Group group in groups)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.AppendLine();
                    sb.AppendLine("    UNION ALL");
                }

                sb.AppendFormat("  SELECT N'{0}'", UserParser.EscapeO(group.Dn));
            }

            // Ends the INSERT into the table variable before the main SELECT starts.
            sb.AppendLine(";");

            sb.AppendLine();
            sb.AppendLine("SELECT g.dn,");
            sb.AppendLine("CASE\t(");
            sb.AppendLine("    SELECT COUNT(*) FROM member_workset WHERE group_id = (SELECT usr_id FROM usr_workset WHERE dn = g.dn)");
            sb.AppendLine(")");

            sb.AppendLine("WHEN 0 THEN");
            sb.AppendLine("    CASE (");
            sb.AppendLine("        SELECT COUNT(*) FROM zydesk_group_members WHERE group_dn = g.dn");
            sb.AppendLine("    )");
            sb.AppendLine("    WHEN 0");
            sb.AppendLine("    THEN");
            // Counts placements that have this group as parent, so a group that holds only
            // sub-groups still reports 1.
            sb.AppendLine("        CASE (SELECT COUNT(*) FROM zydesk_group_locations WHERE parent_group_dn = g.dn)");
            sb.AppendLine("        WHEN 0");
            sb.AppendLine("        THEN");
            sb.AppendLine("            CASE (");
            sb.AppendLine("                SELECT COUNT(*) FROM zydesk_usr");
            sb.AppendLine("                WHERE id IN (");
            sb.AppendLine("                    SELECT zydesk_usr_id FROM zydesk_usr_location WHERE group_dn = g.dn");
            sb.AppendLine("                ) AND (SELECT [dbo].[zydeskUsrAvailableInGroup](N'" + SqlStatement.Escape(usr_dn) + "', id)) = 1");
            sb.AppendLine("            )");
            sb.AppendLine("            WHEN 0 THEN 0");
            sb.AppendLine("            ELSE 1");
            sb.AppendLine("            END");
            sb.AppendLine("        ELSE 1");
            sb.AppendLine("        END");
            sb.AppendLine("    ELSE 1");
            sb.AppendLine("    END");
            sb.AppendLine("ELSE 1");
            sb.AppendLine("END");

            sb.AppendLine("FROM @gdn g");

            // Collapses repeated dns in the input into one row each.
            sb.AppendLine("GROUP BY g.dn;");

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        } 

        /// <summary>
        /// Returns a SqlCommand over the resource script with no connection set, so the caller must
        /// attach one before running it. A null argument is sent as an empty string rather than as
        /// a null value.
        /// </summary>
        public System.Data.SqlClient.SqlCommand SelectUsersFromPrivateGroup(string gdn,  string zydesk_user_id, string usr_dn)
        {
            var command = new System.Data.SqlClient.SqlCommand(Brivevan.Cs.Mod.User.Properties.Resources.SelectUsersFromPrivateGroup);
            command.Parameters.AddWithValue("@zydesk_user_id", zydesk_user_id ?? "");
            command.Parameters.AddWithValue("@usr_dn", usr_dn ?? "");
            command.Parameters.AddWithValue("@group_dn", gdn ?? "");
            return command;
        }

        /// <summary>
        /// Private groups of the owner that have a root placement, meaning a NULL parent in
        /// zydesk_group_locations. A group with several root rows appears once per row.
        /// </summary>
        internal SqlStatement ReadRootGroups(string owner)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            sb.AppendLine("SELECT g.group_dn, g.group_name, g.group_owner");
            sb.AppendLine("FROM zydesk_group AS g");
            sb.AppendLine("INNER JOIN zydesk_group_locations AS l");
            sb.AppendLine("  ON g.group_dn = l.group_dn");
            sb.AppendLine("WHERE l.parent_group_dn IS NULL AND g.group_owner = N'" + SqlStatement.Escape(owner) + "'");
            sb.AppendLine("ORDER BY group_name ASC;");

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Uses the same join and filter as ReadRootGroups, so the count equals that query's row
        /// count.
        /// </summary>
        internal SqlStatement ReadRootGroupsCount(string owner)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            sb.AppendLine("SELECT COUNT(*)");
            sb.AppendLine("FROM zydesk_group AS g");
            sb.AppendLine("INNER JOIN zydesk_group_locations AS l");
            sb.AppendLine("  ON g.group_dn = l.group_dn");
            sb.AppendLine("WHERE l.parent_group_dn IS NULL AND g.group_owner = N'" + SqlStatement.Escape(owner) + "';");

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// The join goes through parent_group_dn, so it returns the private groups that contain
        /// groupDn, not its children.
        /// </summary>
        internal SqlStatement ReadPrivateParentGroups(string groupDn)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            sb.AppendLine("SELECT g.group_dn, g.group_name, g.group_owner");
            sb.AppendLine("FROM zydesk_group AS g");
            sb.AppendLine("INNER JOIN zydesk_group_locations AS l");
            sb.AppendLine("  ON g.group_dn = l.parent_group_dn");
            sb.AppendLine("WHERE l.group_dn = N'"+ SqlStatement.Escape(groupDn) + "';");

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Children of groupDn are private groups from zydesk_group plus directory groups placed
        /// under it from usr_workset. Only the directory half is filtered by hidden state, and
        /// neither half by profile; the ORDER BY applies to the union.
        /// </summary>
        internal SqlStatement ReadChildGroups(string groupDn)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sb.AppendLine("BEGIN TRANSACTION;");

            if (isDB17OrGreater)
            {
                sb.AppendLine("SELECT g.group_dn, g.group_name, g.group_owner");
                sb.AppendLine("FROM zydesk_group AS g");
                sb.AppendLine("INNER JOIN zydesk_group_locations AS l ON g.group_dn = l.group_dn");
                sb.AppendLine("WHERE l.parent_group_dn = N'" + SqlStatement.Escape(groupDn) + "'");

                sb.AppendLine("UNION");

                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, N'' AS group_owner");
                sb.AppendLine("FROM  usr_workset u ");
                sb.AppendLine("INNER JOIN zydesk_group_locations AS l ON u.dn = l.group_dn");
                sb.AppendLine("WHERE l.parent_group_dn = N'" + SqlStatement.Escape(groupDn) + "' AND u.usr_type_name = 'Group' AND NOT u.is_hidden = 1");
                sb.AppendLine("ORDER BY group_name;");
            }
            else
            {
                sb.AppendLine("SELECT g.group_dn, g.group_name, g.group_owner");
                sb.AppendLine("FROM zydesk_group AS g");
                sb.AppendLine("INNER JOIN zydesk_group_locations AS l ON g.group_dn = l.group_dn");
                sb.AppendLine("WHERE l.parent_group_dn = N'" + SqlStatement.Escape(groupDn) + "'");

                sb.AppendLine("UNION");

                sb.AppendLine("SELECT u.dn AS group_dn, u.display_name AS group_name, N'' AS group_owner");
                sb.AppendLine("FROM  usr_workset u ");
                sb.AppendLine("INNER JOIN zydesk_group_locations AS l ON u.dn = l.group_dn");
                sb.AppendLine("WHERE l.parent_group_dn = N'" + SqlStatement.Escape(groupDn) + "' AND u.usr_type_name = 'Group' AND u.usr_id NOT IN (select usr_id from usr_workset where dn IN (" + this.hiddenClientGroupsForSql + "))");
                sb.AppendLine("ORDER BY group_name;");
            }

            sb.AppendLine("COMMIT TRANSACTION;");

            return new SqlStatement(sb.ToString());
        }

        /// <summary>
        /// Reads columns 0 to 2 as dn, name and owner. GetString throws on NULL, and the directory
        /// queries select an empty owner, so this column is never NULL for them.
        /// </summary>
        public Group ParseGroup(DbDataReader reader)
        {
            string dn = reader.GetString(0);
            string name = reader.GetString(1);
            string owner = reader.GetString(2);

            return new Group(dn, name, owner);
        }

        public GroupMember ParseGroupMember(DbDataReader reader)
        {
            string gdn = reader.GetString(0);
            string udn = reader.GetString(1);
            string disp = reader.GetString(2);

            // The reader gives the group dn first, but the constructor takes the member dn first,
            // so the two are passed in swapped order.
            return new GroupMember(udn, gdn, disp);
        }

        public SqlStatement InsertZydeskGroup(Group group)
        {
            // Group dn and owner use SqlStatement.Escape and the name uses UserParser.EscapeO, the
            // same split RenameGroup uses.
            return new SqlStatement("INSERT INTO zydesk_group (group_dn, group_name, group_owner) VALUES (N'" + SqlStatement.Escape(group.Dn) + "', N'" + UserParser.EscapeO(group.Name) + "', N'" + SqlStatement.Escape(group.Owner) + "');");
        }

        /// <summary>
        /// Replaces the whole table: first every zydesk_group row is deleted, then one INSERT is
        /// added per group from InsertZydeskGroup's ToString output. With no groups, the statement
        /// only empties the table.
        /// </summary>
        public SqlStatement InsertAllZydeskGroups(IEnumerable<Group> groups)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("DELETE FROM zydesk_group;");

            foreach (Group group in groups)
            {
                sb.AppendLine(this.InsertZydeskGroup(group).ToString());
            }

            return new SqlStatement(sb.ToString());
        }

        public SqlStatement InsertZydeskGroupMember(GroupMember member)
        {
            // The group dn uses SqlStatement.Escape while the member dn uses UserParser.EscapeO.
            return new SqlStatement("INSERT INTO zydesk_group_members (group_dn, member_dn) VALUES (N'" + SqlStatement.Escape(member.GroupDn) + "', N'" + UserParser.EscapeO(member.MemberDn) + "');");
        }

        public SqlStatement InsertZydeskGroupLocation(GroupLocation location)
        {
            string sqlstr = "";
            // An empty ParentDn marks a root placement and is stored as NULL, the value that
            // ReadRootGroups and RemoveLocation test with IS NULL.
            if (location.ParentDn != "")
            {
                sqlstr = "INSERT INTO zydesk_group_locations (group_dn, group_type, parent_group_dn) VALUES (N'" + SqlStatement.Escape(location.GroupDn) + "', " + ((int)location.GroupType).ToString() + ", N'" + SqlStatement.Escape(location.ParentDn) + "');";
            }
            else
            {
                sqlstr = "INSERT INTO zydesk_group_locations (group_dn, group_type, parent_group_dn) VALUES (N'" + SqlStatement.Escape(location.GroupDn) + "', " + ((int)location.GroupType).ToString() + ", NULL);";
            }
            return new SqlStatement(sqlstr);
        }
    }
}
