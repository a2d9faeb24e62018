/*
 * Saves and loads a configuration tree per profile name through MsSqlHandler, passing every value
 * as a command parameter. Save finds or creates the profile row and deletes its old nodes and
 * settings. It then writes the tree depth first: each node row points at its parent's id and is
 * followed by its control's settings. Load reads all node rows in config_id order together with
 * all settings of the profile. It rebuilds each node through JaldeRaTreeNode.Create and hangs it
 * under a parent already made, or at the top level otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.CallAction.configuration
{
    /// <summary>
    /// Keeps call-action profiles in the main database: a profile's configuration nodes in
    /// zydesk_call_action_config (linked by parent_id) and each node's settings in
    /// zydesk_call_action_config_data.
    /// </summary>
    public class MSSQLSaveLoadConfiguration
    {
        /// <summary>
        /// Where the main database is.
        /// </summary>
        public class SQLData : IConfig
        {
            public SQLData(string catalog, string host, string port, string user, string password)
            {
                // For example, host "dbhost" with port "1433" gives "dbhost,1433"; an empty port
                // leaves the host alone.
                DataSource = new DataSource(string.IsNullOrEmpty(port) ? host : host + "," + port);
                InitialCatalog = new InitialCatalog(catalog);
                UserId = new UserID(user);
                Password = new Password(password);
            }

            public DataSource DataSource { get; }
            public UserID UserId { get; }
            public Password Password { get; }
            public InitialCatalog InitialCatalog { get; }
        }

        private readonly MsSqlHandler sql;

        public MSSQLSaveLoadConfiguration(SQLData sqlData)
        {
            sql = new MsSqlHandler(sqlData);
        }

        public string[] LoadProfileNames()
        {
            // Returns the names in ascending order.
            return sql.Request(new SqlCommand("SELECT profile_name FROM zydesk_call_action_profile ORDER BY profile_name"), r => r.GetString(0));
        }

        public void DeleteProfile(string profile)
        {
            // An unknown profile is left alone. Otherwise the settings and nodes are removed
            // before the profile row itself.
            int id = ProfileId(profile);
            if (id < 0)
                return;
            DeleteNodes(id);
            sql.Request(Command("DELETE FROM zydesk_call_action_profile WHERE profile_id = @id", ("@id", id)));
        }

        /// <summary>
        /// Replaces the stored nodes of the profile (made when missing) by these.
        /// </summary>
        public void Save(string profile, string owner, TreeNodeCollection nodes)
        {
            int id = ProfileId(profile);
            if (id < 0)
            {
                // The insert returns no id, so the profile is looked up again by name.
                sql.Request(Command("INSERT INTO zydesk_call_action_profile (profile_name) VALUES (@name)", ("@name", profile)));
                id = ProfileId(profile);
            }
            DeleteNodes(id);
            // The top-level rows get a null parent, which is stored as DBNull.
            Save(id, owner, null, nodes);
        }

        private void Save(int profileId, string owner, int? parent, TreeNodeCollection nodes)
        {
            foreach (JaldeRaTreeNode node in nodes.OfType<JaldeRaTreeNode>())
            {
                sql.Request(Command("INSERT INTO zydesk_call_action_config (parent_id, config_name, profile_id, owner_id) VALUES (@parent, @name, @profile, @owner)",
                    ("@parent", (object)parent ?? DBNull.Value), ("@name", node.Type.ToString()), ("@profile", profileId), ("@owner", owner ?? "")));
                // The highest config_id of the profile is taken as the id of the row just
                // inserted. The settings and child rows below are linked to that id.
                int id = sql.Request(Command("SELECT MAX(config_id) FROM zydesk_call_action_config WHERE profile_id = @profile", ("@profile", profileId)), r => r.GetInt32(0))[0];
                if (node.Control != null)
                    foreach (KeyValuePair<string, string> pair in node.Control.GetData())
                        sql.Request(Command("INSERT INTO zydesk_call_action_config_data (config_id, param, value) VALUES (@id, @param, @value)",
                            ("@id", id), ("@param", pair.Key), ("@value", pair.Value ?? "")));
                // Children are written after their parent's row, which Load's ordering by
                // config_id needs in order to find the parent already made.
                Save(profileId, owner, id, node.Nodes);
            }
        }

        /// <summary>
        /// Puts the stored nodes of the profile into nodes; false when the profile has none.
        /// </summary>
        public bool Load(string profile, TreeNodeCollection nodes)
        {
            int id = ProfileId(profile);
            if (id < 0)
                return false;
            var rows = sql.Request(Command("SELECT config_id, parent_id, config_name FROM zydesk_call_action_config WHERE profile_id = @profile ORDER BY config_id", ("@profile", id)),
                r => new { Id = r.GetInt32(0), Parent = r.IsDBNull(1) ? (int?)null : r.GetInt32(1), Name = r.GetString(2) });
            // Returning before the Clear leaves the caller's nodes as they were when the profile
            // has no stored nodes.
            if (rows.Length == 0)
                return false;
            var data = sql.Request(Command("SELECT d.config_id, d.param, d.value FROM zydesk_call_action_config_data d JOIN zydesk_call_action_config c ON c.config_id = d.config_id WHERE c.profile_id = @profile", ("@profile", id)),
                r => new { Id = r.GetInt32(0), Param = r.GetString(1), Value = r.IsDBNull(2) ? "" : r.GetString(2) });

            var made = new Dictionary<int, JaldeRaTreeNode>();
            nodes.Clear();
            foreach (var row in rows)
            {
                // A row whose name is no longer a node type is skipped. Its children then find no
                // made parent and land at the top level.
                if (!Enum.TryParse(row.Name, out JaldeRaTreeNodeType type))
                    continue;
                JaldeRaTreeNode node = JaldeRaTreeNode.Create(type);
                if (node == null)
                    continue;
                // ToDictionary throws ArgumentException if one node has the same param stored
                // twice.
                node.Control?.SetData(data.Where(d => d.Id == row.Id).ToDictionary(d => d.Param, d => d.Value));
                made[row.Id] = node;
                if (row.Parent.HasValue && made.TryGetValue(row.Parent.Value, out JaldeRaTreeNode parent))
                    parent.Nodes.Add(node);
                else
                    nodes.Add(node);
            }
            return true;
        }

        private int ProfileId(string profile)
        {
            int[] ids = sql.Request(Command("SELECT profile_id FROM zydesk_call_action_profile WHERE profile_name = @name", ("@name", profile)), r => r.GetInt32(0));
            // Returns -1 when no profile has the name, and the first id when several do.
            return ids.Length > 0 ? ids[0] : -1;
        }

        private void DeleteNodes(int profileId)
        {
            // Settings go first, while their config rows still exist for the subquery to find.
            sql.Request(Command("DELETE FROM zydesk_call_action_config_data WHERE config_id IN (SELECT config_id FROM zydesk_call_action_config WHERE profile_id = @profile)", ("@profile", profileId)));
            sql.Request(Command("DELETE FROM zydesk_call_action_config WHERE profile_id = @profile", ("@profile", profileId)));
        }

        private static SqlCommand Command(string text, params (string name, object value)[] parameters)
        {
            SqlCommand command = new SqlCommand(text);
            foreach (var p in parameters)
                command.Parameters.AddWithValue(p.name, p.value);
            return command;
        }
    }
}
