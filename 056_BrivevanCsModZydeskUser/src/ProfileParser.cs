/*
 * Builds the SQL statements and row mappers used to read and write profiles; the class keeps no
 * state. ProfileProvider pairs SelectProfilesMs with ToProfile, ModuleName with a string mapper,
 * and LocateProfileTimerID with ToProfileClientTimerID. Values are spliced into the SQL text;
 * strings have their single quotes doubled, and DN and profile names are written as N'' Unicode
 * literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ProfileParser
    {
        /// <summary>
        /// Expects column order id, name, group sync method, which matches the SELECT lists of
        /// SelectProfilesMs, SelectProfilesSQLite and SelectAllProfiles.
        /// </summary>
        public Profile ToProfile(DbDataReader reader)
        {
            return new Profile(new ProfileId(reader.GetInt32(0)),
                new ProfileDesc(reader.GetString(1)), reader.GetInt32(2));
        }

        public Int32 ToProfileClientTimerID(DbDataReader reader)
        {
            return reader.GetInt32(0);
        }
        /// <summary>
        /// Returns module names for one profile, limited to names matching the '%_target' pattern
        /// or exactly CallAction_All; ProfileProvider derives HasCallAction and ModuleName from
        /// them.
        /// </summary>
        public Statement ModuleName(int profileId)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("select lmm.module_name");
            sql.AppendLine("from zydesk_profile_license_module_map lmm");
            sql.AppendLine("left join zydesk_profile p on p.profile_id = lmm.profile_id");
            sql.AppendLine("where p.profile_id = " + profileId.ToString() + " AND (lmm.module_name like '%_target' OR lmm.module_name = 'CallAction_All')");

            return new Statement(sql.ToString());
        }

        /// <summary>
        /// A profile is returned if the user's DN has a direct access=1 row, or if a group the user
        /// belongs to has access=1 and no such group has access=0. A direct access=0 row excludes
        /// the profile in every case. Example: a group allows profile 5 but the DN has a direct
        /// deny on 5, so 5 is dropped. Results are sorted by name.
        /// </summary>
        public Statement SelectProfilesMs(String dn)
        {
            dn = dn.Replace("'", "''"); // dn is unicode string, so characters can be ' and thus break the statement

            StringBuilder sql = new StringBuilder();

            sql.AppendLine("SELECT p.profile_id, p.profile_name, p.group_sync_method");
            sql.AppendLine("FROM zydesk_profile AS p");
            sql.AppendLine("WHERE (");
            sql.AppendLine("    p.profile_id IN (");
            sql.AppendLine("        SELECT profile_id");
            sql.AppendLine("        FROM zydesk_profile_usr_map");
            sql.AppendLine("        WHERE usr_dn = N'" + dn + "' AND access = 1");
            sql.AppendLine("    ) OR (");
            sql.AppendLine("        p.profile_id IN (");
            sql.AppendLine("            SELECT um.profile_id");
            sql.AppendLine("            FROM zydesk_profile_usr_map AS um ");
            sql.AppendLine("            INNER JOIN usr AS u ON um.usr_dn = u.dn");
            sql.AppendLine("            WHERE u.usr_id IN (");
            sql.AppendLine("                SELECT m.group_id");
            sql.AppendLine("                FROM member AS m ");
            sql.AppendLine("                INNER JOIN usr AS u ON m.usr_id = u.usr_id");
            sql.AppendLine("                WHERE u.dn = N'" + dn + "'AND um.access = 1");
            sql.AppendLine("            ) ");
            sql.AppendLine("        ) AND p.profile_id NOT IN (");
            sql.AppendLine("            SELECT um.profile_id");
            sql.AppendLine("            FROM zydesk_profile_usr_map AS um ");
            sql.AppendLine("            INNER JOIN usr AS u ON um.usr_dn = u.dn");
            sql.AppendLine("            WHERE u.usr_id IN (");
            sql.AppendLine("                SELECT m.group_id");
            sql.AppendLine("                FROM member AS m ");
            sql.AppendLine("                INNER JOIN usr AS u ON m.usr_id = u.usr_id");
            sql.AppendLine("                WHERE u.dn = N'" + dn + "'AND um.access = 0");
            sql.AppendLine("            )");
            sql.AppendLine("        )");
            sql.AppendLine("    )");
            sql.AppendLine(") AND p.profile_id NOT IN (");
            sql.AppendLine("        SELECT profile_id");
            sql.AppendLine("        FROM zydesk_profile_usr_map");
            sql.AppendLine("        WHERE usr_dn = N'" + dn + "' AND access = 0)");
            sql.AppendLine("ORDER BY p.profile_name");

            return new Statement(sql.ToString());
        }

        /// <summary>
        /// The stored procedure's result is read by ToProfileClientTimerID from column 0.
        /// </summary>
        public Statement LocateProfileTimerID(int profileid)
        {
            return MsSqlHandler.CreateEXEC("switch_zydesk_timers")
                .Arg("p_profile_id", profileid)
                .ToStatement();
        }

        /// <summary>
        /// Ignores dn and returns every profile row in the same column order as SelectProfilesMs.
        /// </summary>
        public Statement SelectProfilesSQLite(String dn)
        {
            return new Statement("SELECT profile_id, profile_name, group_sync_method FROM zydesk_profile");
        }

        public Statement SelectAllProfiles()
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("SELECT");
            sql.AppendLine("profile_id,");
            sql.AppendLine("profile_name,");
            sql.AppendLine("group_sync_method");
            sql.AppendLine("FROM zydesk_profile");

            return new Statement(sql.ToString());
        }

        public Statement DeleteOtherProfiles(Profile profile)
        {
            return new Statement("DELETE FROM zydesk_profile WHERE profile_id != " + profile.ProfileId?.ToString());
        }

        /// <summary>
        /// First deletes rows whose id is not among the given profiles. The leading 0 keeps the IN
        /// list valid when there are none; ids 3 and 7 give NOT IN (0, 3, 7). Each profile is then
        /// updated by id. When no row matched, a new row is inserted without profile_id, so the
        /// table supplies the id.
        /// </summary>
        public Statement UpdateInsertDeleteProfiles(IEnumerable<Profile> profiles)
        {
            StringBuilder sql = new StringBuilder();
            List<Profile> profileList = new List<Profile>(profiles);

            sql.AppendLine("DELETE FROM zydesk_profile WHERE profile_id NOT IN (0");
            foreach (Profile profile in profileList)
            {
                sql.Append(string.Format(", {0}", profile.ProfileId));
            }
            sql.AppendLine(");");
            foreach (Profile profile in profiles)
            {
                sql.AppendLine(String.Format(
@"UPDATE zydesk_profile SET profile_name = N'{1}', group_sync_method = {2} WHERE profile_id = {0} IF @@ROWCOUNT = 0 INSERT INTO zydesk_profile (profile_name, group_sync_method) VALUES (N'{1}', {2});"
                    , profile.ProfileId, profile.ProfileDesc?.ToString()?.Replace("'", "''"), profile.IncludeSyncGroups));
            }

            return new Statement(sql.ToString());
        }

        /// <summary>
        /// Replaces the whole table: all rows are deleted, then each profile is inserted with its
        /// own explicit id.
        /// </summary>
        public Statement InsertAllProfiles(IEnumerable<Profile> profiles)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("DELETE FROM zydesk_profile;");
            foreach (Profile profile in profiles)
            {
                sql.AppendLine(
                    "INSERT INTO zydesk_profile (profile_id, profile_name, group_sync_method) VALUES ("
                     + profile.ProfileId?.ToString() + ", N'" + profile.ProfileDesc?.ToString()?.Replace("'", "''") + "', " + profile.IncludeSyncGroups.ToString() + ");");
            }
            return new Statement(sql.ToString());
        }
    }
}
