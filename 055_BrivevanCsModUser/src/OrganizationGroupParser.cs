using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Builds the queries of the organisation groups (directory objects of type OrganizationGroup
    /// and their members) that the active profile may see, and parses their rows.
    /// </summary>
    public class OrganizationGroupParser
    {
        private const string Visible = "g.dn IN (SELECT dn FROM [dbo].[zydesk_profile_usr_dns_get_ext](@usr_dn, @pid, 1, 1))";
        private int profileid;

        public OrganizationGroupParser(int profileid)
        {
            this.profileid = profileid;
        }

        private SqlCommand Command(string sql, string usr_dn)
        {
            SqlCommand command = new SqlCommand(sql);
            command.Parameters.AddWithValue("@usr_dn", usr_dn ?? string.Empty);
            command.Parameters.AddWithValue("@pid", this.profileid);
            return command;
        }

        public SqlCommand ReadUsrDn(string zydesk_user_id)
        {
            SqlCommand command = new SqlCommand("SELECT usr_dn FROM zydesk_user WHERE user_id = @user_id");
            command.Parameters.AddWithValue("@user_id", zydesk_user_id ?? string.Empty);
            return command;
        }

        /// <summary>
        /// Columns: dn, name and the dn of the organisation group it is a member of (or NULL).
        /// </summary>
        public SqlCommand ReadOrganizationGroups(string usr_dn)
        {
            return Command("SELECT g.dn, g.display_name, (SELECT MIN(p.dn) FROM member_workset m INNER JOIN usr_workset p ON p.usr_id = m.group_id " +
                "WHERE m.usr_id = g.usr_id AND p.usr_type_name = 'OrganizationGroup') FROM usr_workset g " +
                "WHERE g.usr_type_name = 'OrganizationGroup' AND " + Visible + " ORDER BY g.display_name", usr_dn);
        }

        public SqlCommand ReadOrganizationGroupsCount(string usr_dn)
        {
            return Command("SELECT COUNT(*) FROM usr_workset g WHERE g.usr_type_name = 'OrganizationGroup' AND " + Visible, usr_dn);
        }

        /// <summary>
        /// Columns: group dn, number of members (users and organisation groups).
        /// </summary>
        public SqlCommand ReadMemberCounts(string usr_dn)
        {
            return Command("SELECT g.dn, COUNT(*) FROM usr_workset g INNER JOIN member_workset m ON m.group_id = g.usr_id " +
                "WHERE g.usr_type_name = 'OrganizationGroup' AND " + Visible + " GROUP BY g.dn", usr_dn);
        }

        /// <summary>
        /// Columns: member dn, group dn, member display name; members that are organisation groups
        /// themselves are left out.
        /// </summary>
        public SqlCommand ReadMemberUsers(string usr_dn)
        {
            return Command("SELECT u.dn, g.dn, u.display_name FROM member_workset m INNER JOIN usr_workset g ON g.usr_id = m.group_id " +
                "INNER JOIN usr_workset u ON u.usr_id = m.usr_id WHERE g.usr_type_name = 'OrganizationGroup' AND u.usr_type_name <> 'OrganizationGroup' AND " +
                Visible + " ORDER BY u.display_name", usr_dn);
        }

        public OrganizationGroup ParseOrganizationGroup(DbDataReader reader)
        {
            return new OrganizationGroup(reader.GetString(0), reader.GetString(1), reader.IsDBNull(2) ? null : reader.GetString(2));
        }

        public OrganizationGroupMember ParseMember(DbDataReader reader)
        {
            return new OrganizationGroupMember(reader.GetString(0), reader.GetString(1), reader.IsDBNull(2) ? string.Empty : reader.GetString(2));
        }
    }
}
