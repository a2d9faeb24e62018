using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// Reads, creates and deletes ZyDesk user accounts (zydesk_user), each bound to a directory
    /// user (usr_workset) by dn.
    /// </summary>
    public class ZydeskUserHandler
    {
        private const string logId = "ZydeskUserHandler";
        private const string SelectUsers = "SELECT z.user_id, z.usr_dn, u.smtp_address, u.display_name, u.pbx_id FROM zydesk_user z LEFT OUTER JOIN usr_workset u ON u.dn = z.usr_dn";

        private MsSqlHandler sqlhandler;

        /// <summary>
        /// Raised after an account has been stored.
        /// </summary>
        public event System.EventHandler<ZydeskUserCreatedEventArgs> Created;

        public ZydeskUserHandler(MsSqlHandler sqlhandler)
        {
            this.sqlhandler = sqlhandler;
        }

        public IEnumerable<ZydeskUser> ZydeskUsers
        {
            get { return this.sqlhandler.Request(new SqlCommand(SelectUsers + " ORDER BY u.display_name"), this.ParseZydeskUser); }
        }

        /// <summary>
        /// The account of the directory user with this address, or null when it has none.
        /// </summary>
        public ZydeskUser Find(InnerTypes.SmtpAddress smtpAddress)
        {
            SqlCommand command = new SqlCommand(SelectUsers + " WHERE u.smtp_address = @smtp");
            command.Parameters.AddWithValue("@smtp", smtpAddress.Value ?? string.Empty);
            ZydeskUser[] users = this.sqlhandler.Request(command, this.ParseZydeskUser);
            return users.Length > 0 ? users[0] : null;
        }

        /// <summary>
        /// The dn of the directory user with this address, or null.
        /// </summary>
        public string FindDirectoryUser(InnerTypes.SmtpAddress smtpAddress)
        {
            SqlCommand command = new SqlCommand("SELECT dn FROM usr_workset WHERE smtp_address = @smtp");
            command.Parameters.AddWithValue("@smtp", smtpAddress.Value ?? string.Empty);
            string[] dns = this.sqlhandler.Request(command, r => r.GetString(0));
            return dns.Length > 0 ? dns[0] : null;
        }

        /// <summary>
        /// Stores a new account with a fresh id for the directory user; null if that failed.
        /// </summary>
        public ZydeskUser Create(string usr_dn)
        {
            InnerTypes.Id id = new InnerTypes.Id();
            SqlCommand command = new SqlCommand("INSERT INTO zydesk_user (user_id, usr_dn) VALUES (@user_id, @usr_dn)");
            command.Parameters.AddWithValue("@user_id", id.Value);
            command.Parameters.AddWithValue("@usr_dn", usr_dn);
            if (this.sqlhandler.Request(command) != 1)
            {
                Log.LogWarningMiddleLevel(logId, "Could not create ZyDesk user for " + usr_dn);
                return null;
            }
            SqlCommand select = new SqlCommand(SelectUsers + " WHERE z.user_id = @user_id");
            select.Parameters.AddWithValue("@user_id", id.Value);
            ZydeskUser user = this.sqlhandler.Request(select, this.ParseZydeskUser)[0];
            Created?.Invoke(this, new ZydeskUserCreatedEventArgs(user));
            return user;
        }

        public bool Delete(ZydeskUser user)
        {
            SqlCommand command = new SqlCommand("DELETE FROM zydesk_user WHERE user_id = @user_id");
            command.Parameters.AddWithValue("@user_id", user.ID.Value);
            return this.sqlhandler.Request(command) == 1;
        }

        private static string Text(DbDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? string.Empty : reader.GetString(i);
        }

        /// <summary>
        /// Columns: user id, dn, smtp address, display name (the user name), pbx id (the user
        /// session). A stored account is enabled.
        /// </summary>
        public ZydeskUser ParseZydeskUser(DbDataReader reader)
        {
            return new ZydeskUser(new InnerTypes.Id(reader.GetString(0)), reader.GetString(1), new InnerTypes.SmtpAddress(Text(reader, 2)),
                new InnerTypes.Usersession(Text(reader, 4)), new InnerTypes.Username(Text(reader, 3)), new InnerTypes.Password(string.Empty),
                AuthLevel.USER, new InnerTypes.Enabled(true));
        }
    }
}
