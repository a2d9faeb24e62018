/*
 * Reads and writes the custom users in zydesk_usr through MsSqlHandler, always with parameterized
 * commands. Rows are scoped by OwnerDn, the dn of the logged-in ZyDesk user. LoadData caches the
 * visible users as User objects in visibleUsers, and HasData reads that cache. The owned-user
 * methods work on ZydeskUsr instead. They read rows whose selected columns follow
 * ZydeskUsr.Columns by position, write them back through Insert, and round-trip them through the
 * tab-separated text that ExportUsrsToString writes and ImportFromLines reads. CreateNew and
 * Delete raise UsersChanged after writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.InnerTypes;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The custom users kept in zydesk_usr: those the logged-in user owns, and the public ones
    /// (showforme = 0) of others. Owned users can be created, deleted, replaced as a whole and
    /// exported to or imported from tab-separated text whose first line names the columns.
    /// </summary>
    public class ZydeskUsrImporter : IUserImporter
    {
        private const string logId = "ZydeskUsrImporter";
        private const char Separator = '\t';

        private readonly MsSqlHandler sqlHandler;
        private readonly ZydeskUserIdentifier identifier;
        /// <summary>
        /// Starts empty, so HasData is false until a LoadData call finds rows.
        /// </summary>
        private User[] visibleUsers = new User[0];

        public event EventHandler UsersChanged;

        public ZydeskUsrImporter(MsSqlHandler sqlHandler, ZydeskUserIdentifier identifier)
        {
            this.sqlHandler = sqlHandler;
            this.identifier = identifier;
        }

        /// <summary>
        /// Read on each call, so every owner filter follows the identifier's current user rather
        /// than the one at construction.
        /// </summary>
        private string OwnerDn
        {
            get { return identifier.ZydeskUser.Dn; }
        }

        #region IUserImporter
        public SyncName SyncName
        {
            get { return SyncName.Custom; }
        }

        public bool HasData
        {
            get { return visibleUsers.Length > 0; }
        }

        /// <summary>
        /// The custom groups the logged-in ZyDesk user owns.
        /// </summary>
        public IEnumerable<string> UserGroupDNs
        {
            get
            {
                SqlCommand cmd = Command("SELECT group_dn FROM zydesk_group WHERE group_owner = @owner");
                // Groups are matched on the user's ID as text, while zydesk_usr rows are matched
                // on the dn.
                cmd.Parameters.AddWithValue("@owner", identifier.ZydeskUser.ID.ToString());
                // A NULL group_dn comes back as an empty string.
                return sqlHandler.Request<string>(cmd, r => r.IsDBNull(0) ? string.Empty : r.GetString(0));
            }
        }

        public void LoadData()
        {
            // Replaces the whole cache; the returned array is never null.
            visibleUsers = AllVisibleUsers();
        }

        public User[] AllVisibleUsers()
        {
            // Selects the user's own rows whatever their showforme, plus the public (showforme =
            // 0) rows of anyone; an owned public row matches both conditions but is returned once.
            SqlCommand cmd = Command("SELECT id, dn, displayname FROM zydesk_usr WHERE owner_dn = @owner OR showforme = 0");
            cmd.Parameters.AddWithValue("@owner", OwnerDn);
            User[] users = sqlHandler.Request<User>(cmd, ParseUser);
            // The handler's result may be null, so it is replaced by an empty array.
            return users ?? new User[0];
        }

        public User Transform(int id)
        {
            SqlCommand cmd = Command("SELECT id, dn, displayname FROM zydesk_usr WHERE id = @id");
            cmd.Parameters.AddWithValue("@id", id);
            User[] users = sqlHandler.Request<User>(cmd, ParseUser);
            // Only the first row counts; an unknown id gives null.
            return users != null && users.Length > 0 ? users[0] : null;
        }

        /// <summary>
        /// Creates an owned, private user and returns its new dn.
        /// </summary>
        public string CreateNew(string displayname)
        {
            ZydeskUsr usr = new ZydeskUsr(NewDn());
            usr["displayname"] = displayname;
            // A new user starts private: with showforme "1" it does not match the public condition
            // in other owners' AllVisibleUsers query.
            usr["showforme"] = "1";
            Insert(usr);
            OnUsersChanged();
            return usr.Dn;
        }

        /// <summary>
        /// Deletes the user only if the logged-in user owns it.
        /// </summary>
        public void Delete(string dn)
        {
            // The location and availability rows are deleted before the user row, because their
            // subqueries need the zydesk_usr row still present to find its id. Each statement
            // repeats the dn and owner filter, so a dn owned by someone else deletes nothing.
            SqlCommand cmd = Command(
                "DELETE FROM zydesk_usr_location WHERE zydesk_usr_id IN (SELECT id FROM zydesk_usr WHERE dn = @dn AND owner_dn = @owner); " +
                "DELETE FROM zydesk_usr_availability WHERE zydesk_usr_id IN (SELECT id FROM zydesk_usr WHERE dn = @dn AND owner_dn = @owner); " +
                "DELETE FROM zydesk_usr WHERE dn = @dn AND owner_dn = @owner");
            cmd.Parameters.AddWithValue("@dn", dn);
            cmd.Parameters.AddWithValue("@owner", OwnerDn);
            sqlHandler.Request(cmd);
            // Raised even when no row matched.
            OnUsersChanged();
        }
        #endregion

        #region Owned users
        /// <summary>
        /// False when the database cannot be read.
        /// </summary>
        public bool GetUsrsOwned(out List<ZydeskUsr> users)
        {
            users = null;
            // Returns false without querying, with users left null.
            if (!sqlHandler.IsOpen)
                return false;
            try
            {
                // The select list is dn followed by Columns in order, which is the layout ParseUsr
                // reads: dn at 0 and Columns[i] at i + 1.
                SqlCommand cmd = Command("SELECT dn, " + string.Join(", ", ZydeskUsr.Columns) + " FROM zydesk_usr WHERE owner_dn = @owner ORDER BY displayname");
                cmd.Parameters.AddWithValue("@owner", OwnerDn);
                users = new List<ZydeskUsr>(sqlHandler.Request<ZydeskUsr>(cmd, ParseUsr));
                return true;
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Could not read the owned custom users", ex);
                return false;
            }
        }

        /// <summary>
        /// Replaces all owned users by the given ones.
        /// </summary>
        public void SetUsrs(IEnumerable<ZydeskUsr> users)
        {
            // Copied first, so the input is enumerated once and the logged count matches the
            // inserted rows.
            List<ZydeskUsr> list = new List<ZydeskUsr>(users);
            SqlCommand cmd = Command(
                "DELETE FROM zydesk_usr_location WHERE zydesk_usr_id IN (SELECT id FROM zydesk_usr WHERE owner_dn = @owner); " +
                "DELETE FROM zydesk_usr_availability WHERE zydesk_usr_id IN (SELECT id FROM zydesk_usr WHERE owner_dn = @owner); " +
                "DELETE FROM zydesk_usr WHERE owner_dn = @owner");
            cmd.Parameters.AddWithValue("@owner", OwnerDn);
            // Every owned row and its dependent rows are removed before any insert, so the stored
            // set ends up exactly the given list, with dns kept as given.
            sqlHandler.Request(cmd);
            foreach (ZydeskUsr usr in list)
                Insert(usr);
            Log.LogOkLowLevel(logId, string.Format("{0} custom users stored", list.Count));
        }

        /// <summary>
        /// Reads users from text whose first line names the columns (dn and the zydesk_usr
        /// columns, tab separated, in any order); unknown columns are ignored, a row without dn gets
        /// a new one, and rows without a display name are skipped.
        /// </summary>
        public List<ZydeskUsr> ImportFromLines(string[] lines)
        {
            List<ZydeskUsr> users = new List<ZydeskUsr>();
            if (lines == null || lines.Length == 0)
                return users;
            // Headers are trimmed and lower-cased, so " DisplayName" matches "displayname".
            string[] header = lines[0].Split(Separator).Select(h => h.Trim().ToLowerInvariant()).ToArray();
            if (!header.Contains("displayname"))
                throw new FormatException("The first line does not name the column displayname");
            for (int i = 1; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i]))
                    continue;
                string[] fields = lines[i].Split(Separator);
                ZydeskUsr usr = new ZydeskUsr(null);
                // Fields past the header are ignored, and missing trailing fields leave their
                // columns empty. Example: header "dn\tdisplayname" with row "\tAnna" gives an
                // empty dn, which becomes a new one below, and the display name Anna.
                for (int c = 0; c < header.Length && c < fields.Length; c++)
                {
                    string value = fields[c].Trim();
                    // A header naming neither dn nor a known column is skipped.
                    if (header[c] == "dn")
                        usr.Dn = value;
                    else if (ZydeskUsr.Columns.Contains(header[c]))
                        usr[header[c]] = value;
                }
                if (string.IsNullOrEmpty(usr.DisplayName))
                    continue;
                if (string.IsNullOrEmpty(usr.Dn))
                    usr.Dn = NewDn();
                users.Add(usr);
            }
            return users;
        }

        /// <summary>
        /// The owned users in the form ImportFromLines reads.
        /// </summary>
        public string ExportUsrsToString()
        {
            List<ZydeskUsr> users;
            if (!GetUsrsOwned(out users))
                throw new InvalidOperationException("The custom users could not be read");
            StringBuilder sb = new StringBuilder();
            // The header is "dn" and then Columns, joined by tabs, which is the header
            // ImportFromLines expects.
            sb.Append("dn").Append(Separator).AppendLine(string.Join(Separator.ToString(), ZydeskUsr.Columns));
            foreach (ZydeskUsr usr in users)
            {
                // Clean keeps a value from splitting a field or a row.
                sb.Append(Clean(usr.Dn));
                foreach (string column in ZydeskUsr.Columns)
                    sb.Append(Separator).Append(Clean(usr[column]));
                sb.AppendLine();
            }
            return sb.ToString();
        }
        #endregion

        private static string Clean(string value)
        {
            // Null becomes empty, and tab, CR and LF become spaces.
            return (value ?? string.Empty).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        private static string NewDn()
        {
            // The "N" format gives 32 hex digits without hyphens, as in "CN=<32 hex
            // digits>,OU=Custom".
            return "CN=" + Guid.NewGuid().ToString("N") + ",OU=Custom";
        }

        private void Insert(ZydeskUsr usr)
        {
            // Builds the INSERT with one parameter per column in Columns order, from @p0 to @p25;
            // showforme is @p2.
            StringBuilder sql = new StringBuilder("INSERT INTO zydesk_usr (dn, owner_dn");
            foreach (string column in ZydeskUsr.Columns)
                sql.Append(", ").Append(column);
            sql.Append(") VALUES (@dn, @owner");
            for (int i = 0; i < ZydeskUsr.Columns.Length; i++)
                sql.Append(", @p").Append(i);
            sql.Append(")");
            SqlCommand cmd = Command(sql.ToString());
            cmd.Parameters.AddWithValue("@dn", usr.Dn);
            // The owner is always the logged-in user, whatever dn or owner the imported row came
            // with.
            cmd.Parameters.AddWithValue("@owner", OwnerDn);
            for (int i = 0; i < ZydeskUsr.Columns.Length; i++)
            {
                string column = ZydeskUsr.Columns[i];
                // showforme is sent as a bool: true for "1" or for "true" in any case, and false
                // for anything else, including empty. Every other column is sent as text, and a
                // missing value is an empty string, not DBNull.
                object value = column == "showforme" ? (object)(usr[column] == "1" || usr[column].Equals("true", StringComparison.OrdinalIgnoreCase)) : usr[column];
                cmd.Parameters.AddWithValue("@p" + i, value);
            }
            sqlHandler.Request(cmd);
        }

        private static SqlCommand Command(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql);
            cmd.CommandType = CommandType.Text;
            return cmd;
        }

        private static User ParseUser(DbDataReader reader)
        {
            // The id goes through Convert.ToInt32, so any integer column type works. dn is read
            // with GetString, while a NULL displayname becomes empty.
            return new User(Convert.ToInt32(reader.GetValue(0)), reader.GetString(1), reader.IsDBNull(2) ? string.Empty : reader.GetString(2));
        }

        private static ZydeskUsr ParseUsr(DbDataReader reader)
        {
            ZydeskUsr usr = new ZydeskUsr(reader.GetString(0));
            for (int i = 0; i < ZydeskUsr.Columns.Length; i++)
            {
                object value = reader.GetValue(i + 1);
                // A bit column arrives as bool and is stored as "1" or "0", the same form
                // CreateNew writes and Insert parses. A NULL value leaves the column unset, so the
                // indexer returns empty.
                if (value is bool)
                    usr[ZydeskUsr.Columns[i]] = (bool)value ? "1" : "0";
                else if (value != null && value != DBNull.Value)
                    usr[ZydeskUsr.Columns[i]] = Convert.ToString(value);
            }
            return usr;
        }

        private void OnUsersChanged()
        {
            if (UsersChanged != null)
                UsersChanged(this, EventArgs.Empty);
        }
    }
}
