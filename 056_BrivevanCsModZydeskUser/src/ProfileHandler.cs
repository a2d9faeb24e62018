/*
 * Turns one stored profile into a self-contained SQL script and runs such scripts back in, and
 * reads and writes the list of profiles. ExportProfileAll writes a header of "--" comment lines
 * between two marker lines, then a script body that inserts the profile and keeps its new identity
 * in @pid. The private Append methods each read the source rows for the profile and add INSERTs
 * that point at @pid or at other script variables instead of the source ids. ImportProfileAll
 * checks for the markers, shows the header for confirmation, then runs the whole text as one
 * statement. Export and import throw on failure, while the Profiles property reports errors in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// contains the logic to work with profiles
    /// </summary>
    public class ProfileHandler
    {
        /// <summary>
        /// Shared by every method; each public entry point checks IsOpen before using it.
        /// </summary>
        private MsSqlHandler sqlHandler;
        private ProfileParser parser;

        /// <summary>
        /// Start and end markers of an exported script; both begin with "--", so they stay SQL
        /// comments when the script runs.
        /// </summary>
        private string profileimportexportid = "-- ZYDESK PROFILE DATA FILE";
        private string profileimportexportidend = "-- HEADER END";

        public ProfileHandler(MsSqlHandler sqlHandler)
        {
            this.sqlHandler = sqlHandler;
            parser = new ProfileParser();
        }

        /// <summary>
        /// Import computer groups, computers, users and groups including profiles
        /// </summary>
        /// <param name="sql"></param>
        public bool ImportProfileAll(string sql)
        {
            // Without an open connection, fail before the text is examined or a dialog is shown.
            if(!sqlHandler.IsOpen)
            {
                throw new Exception("No Sqlconnection");
            }
            // Accepts only text that begins with the start marker and holds the end marker
            // somewhere, which is the shape ExportProfileAll produces.
            if(!sql.StartsWith(profileimportexportid) || !sql.Contains(this.profileimportexportidend))
            {
                throw new Exception("Not a profile data file");
            }
            // Shows only the header, the text before the end marker, so the user sees the profile
            // name and module list; Cancel returns false and nothing runs.
            if(MdiMessageBox.Show(sql.Substring(0, sql.IndexOf(this.profileimportexportidend)), "Import profile", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
            {
                return false;
            }
            // The whole script, header comments included, runs as a single request, so its
            // DECLAREd variables stay in scope across all the INSERTs.
            Statement q = new Statement(sql);
            this.sqlHandler.Request(q);
            if(this.sqlHandler.HasError(q))
            {
                // Rethrows with the handler's message and keeps its exception as the inner
                // exception.
                throw new Exception(this.sqlHandler.GetError(q).Message, this.sqlHandler.GetError(q).Exception);
            }
            return true;
        }

        /// <summary>
        /// Create the statement for inserting profile data, computer groups, computers, user groups and users
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public string ExportProfileAll(ProfileId pid)
        {
            if(!this.sqlHandler.IsOpen)
            {
                throw new Exception("No Sqlconnection");
            }
            // Header and body are built separately so the header can be collected while the body
            // is written, then placed in front of it at the end.
            StringBuilder sbsql = new StringBuilder();
            StringBuilder sbheader = new StringBuilder();
            sbheader.AppendLine(this.profileimportexportid);

            // @pid holds the new profile id, @lid and @lpos the id and position of the layout
            // being written; they are declared once and reset for each profile and layout.
            sbsql.AppendLine("DECLARE @pid INT");
            sbsql.AppendLine("DECLARE @lid VARCHAR(32)");
            sbsql.AppendLine("DECLARE @lpos INT");
            sbsql.AppendLine();
            // The query filters on one profile id. If it finds no row, the result holds only the
            // markers and the declarations.
            foreach(ExportProfile p in this.sqlHandler.Request(new Statement($"SELECT  profile_name, group_sync_method FROM zydesk_profile WHERE profile_id = {pid.Value}"), ExportProfile.FromSqlReader))
            {
                sbheader.AppendFormat("-- Profile name: {0}", p.ProfileName);
                sbheader.AppendLine();
                // The copy gets a new name so it can sit next to the source. For example, a
                // profile "Sales" with sync method 2 becomes VALUES (N'Sales (imported)', 2). The
                // name was already passed through Statement.Escape when it was read.
                sbsql.AppendFormat("INSERT INTO zydesk_profile (profile_name, group_sync_method) VALUES (N'{0}', {1})", $"{p.ProfileName} (imported)", p.SyncMethod);
                sbsql.AppendLine();
                // Must follow the profile INSERT directly, because every later INSERT in the
                // script points at the new profile through @pid.
                sbsql.AppendLine("SET @pid = (SELECT SCOPE_IDENTITY())");
                sbsql.AppendLine();
                // The source pid is passed only to read data; the SQL these methods write refers
                // to @pid instead.
                AppendLicenseModule(pid, sbheader, sbsql);
                AppendConfig(pid, sbsql);
                AppendLayout(pid, sbsql);
                AppendCallaction(pid, sbsql);
            }
            sbsql.AppendLine();

            sbheader.AppendLine(this.profileimportexportidend);
            sbheader.AppendLine();
            // Header first: ImportProfileAll needs the text to start with the start marker.
            return sbheader.ToString() + sbsql.ToString();
        }
        
        /// <summary>
        /// Writes INSERTs for the license module catalogue, then for the profile's module map, and
        /// adds a "-- Modules:" line to the header in pre.
        /// </summary>
        private void AppendLicenseModule(ProfileId pid, StringBuilder pre, StringBuilder sb)
        {
            // Copies the whole catalogue, not just the profile's rows; the IF NOT EXISTS guard
            // skips pairs the target already has, so the map INSERTs below find their modules.
            foreach (ExportLicenseModule l in this.sqlHandler.Request(new Statement("SELECT module_name, license_name FROM zydesk_license_module"), ExportLicenseModule.FromSqlReader))
            {
                sb.AppendFormat("IF NOT EXISTS (SELECT 1 FROM zydesk_license_module WHERE module_name = '{0}' AND license_name = '{1}')", l.ModuleName, l.LicenseName);
                sb.AppendLine();
                sb.AppendFormat("    INSERT INTO zydesk_license_module (module_name, license_name) VALUES ('{0}', '{1}')", l.ModuleName, l.LicenseName);
                sb.AppendLine();
            }
            // Produces one header line such as "-- Modules: A, B" for modules A and B. With no
            // modules the header gets only an empty line.
            bool first = true;
            foreach(ExportProfileModule m in this.sqlHandler.Request(new Statement($"SELECT module_name FROM zydesk_profile_license_module_map WHERE profile_id = {pid.Value}"), ExportProfileModule.FromSqlReader))
            {
                if(first)
                {
                    pre.Append("-- Modules: ");
                }
                else
                {
                    pre.Append(", ");
                }
                pre.Append(m.Module);
                first = false;
                // Map rows point at @pid, so they attach to the imported profile.
                sb.AppendFormat("INSERT INTO zydesk_profile_license_module_map (profile_id, module_name) VALUES (@pid, '{0}')", m.Module);
                sb.AppendLine();
            }
            pre.AppendLine();
            sb.AppendLine();
        }

        private void AppendConfig(ProfileId pid, StringBuilder sb)
        {
            // owner_id is compared as quoted text here, while the constraint query below compares
            // profile_id as a number.
            foreach(ExportConfigEntry entry in this.sqlHandler.Request(new Statement($"SELECT config_key, config_value FROM zydesk_config_entries WHERE owner_id = '{pid.Value}'"), ExportConfigEntry.FromSqlReader))
            {
                // The key is an int and is written unquoted; the escaped value is written as an
                // N'' Unicode literal.
                sb.AppendFormat("INSERT INTO zydesk_config_entries (owner_id, config_key, config_value) VALUES (@pid, {0}, N'{1}')", entry.Key, entry.Value);
                sb.AppendLine();
            }
            sb.AppendLine();
            foreach(ExportConfigConstrain c in this.sqlHandler.Request(new Statement($"SELECT endpoint_id, authlevel FROM zydesk_config_endpoints_constrained WHERE profile_id = {pid.Value}"), ExportConfigConstrain.FromSqlReader))
            {
                sb.AppendFormat("INSERT INTO zydesk_config_endpoints_constrained (profile_id, endpoint_id, authlevel) VALUES (@pid, {0}, {1})", c.EndpointID, c.Authlevel);
                sb.AppendLine();
            }
            sb.AppendLine();
        }

        /// <summary>
        /// Copies the profile's layouts for the fixed user_id used in the query, each under a new
        /// layout id, together with its items.
        /// </summary>
        private void AppendLayout(ProfileId pid, StringBuilder sb)
        {
            // New positions are renumbered from 0 in the pos order of the query. For example,
            // source positions 3, 7, 9 become 0, 1, 2.
            int i = 0;
            foreach (ExportLayout l in this.sqlHandler.Request(new Statement($"SELECT layout_id, layout_name, tag FROM zydesk_layout WHERE profile_id = {pid.Value} AND user_id = '00000000000000000000000000000000' ORDER BY pos ASC"), ExportLayout.FromSqlReader))
            {
                sb.AppendFormat("SET @lpos = {0}", i++);
                sb.AppendLine();
                // l.LayoutID is the new GUID created when the row was read, not the source id.
                sb.AppendFormat("SET @lid = '{0}'", l.LayoutID);
                sb.AppendLine();
                // The same fixed user_id the query filtered on is written back unchanged.
                sb.AppendFormat("INSERT INTO zydesk_layout (layout_id, profile_id, user_id, layout_name, tag, pos, origin_layout_id) VALUES (@lid, @pid, '00000000000000000000000000000000', N'{0}', '{1}', @lpos, '')", l.LayoutName, l.Tag);
                sb.AppendLine();
                // Items are looked up by the source layout id and inserted under the new one, so
                // the copy does not share rows with the source.
                foreach(ExportLayoutItem layoutItem in this.sqlHandler.Request(new Statement($"SELECT layout_identifier, layout_param FROM zydesk_layout_items WHERE layout_id = '{l.OrgLayoutID}'"), ExportLayoutItem.FromSqlReader))
                {
                    sb.AppendFormat("INSERT INTO zydesk_layout_items (layout_id, layout_identifier, layout_param) VALUES ('{0}', '{1}', '{2}')", l.LayoutID, layoutItem.LayoutIdentifier, layoutItem.LayoutParam);
                    sb.AppendLine();
                }
            }
            sb.AppendLine();
        }

        /// <summary>
        /// Copies call action configs, their tree shape and their data. It writes script variables
        /// named after the source ids so the new identities can be linked together inside the
        /// script.
        /// </summary>
        private void AppendCallaction(ProfileId pid, StringBuilder sb)
        {
            // Both queries filter on the same owner, so every data row belongs to a config in cg.
            ExportCallActionConfig[] cg = this.sqlHandler.Request(new Statement($"SELECT c.config_id, c.parent_id, c.config_name, p.profile_name, c.owner_id FROM zydesk_call_action_config c INNER JOIN zydesk_call_action_profile p ON c.profile_id = p.profile_id WHERE c.owner_id = '{pid.Value}'"), ExportCallActionConfig.FromSqlReader);
            ExportCallActionConfigData[] data = this.sqlHandler.Request(new Statement($"SELECT d.config_id, d.param, d.value FROM zydesk_call_action_config_data d INNER JOIN zydesk_call_action_config c ON d.config_id = c.config_id WHERE c.owner_id = '{pid.Value}'"), ExportCallActionConfigData.FromSqlreader);
            List<string> ps = new List<string>();
            // Creates each distinct call action profile once. Its variable number is its index in
            // ps; for example, profile names X, Y, X give @capid0 for X and @capid1 for Y.
            foreach(ExportCallActionConfig c in cg)
            {
                if(!ps.Contains(c.ProfileName))
                {
                    string varc = CallActionCreateProfileId(ps.Count);
                    sb.AppendLine(string.Format("DECLARE {0} INT", varc));
                    sb.AppendLine(string.Format("INSERT INTO zydesk_call_action_profile (profile_name) VALUES (N'{0}')", c.ProfileName));
                    sb.AppendLine(string.Format("SET {0} = (SELECT SCOPE_IDENTITY())", varc));
                    ps.Add(c.ProfileName);
                }
            }
            // CompareTo sorts by ParentId only, so roots (ParentId 0) come first.
            // CallActionOrderParentFirst then settles deeper levels.
            Array.Sort(cg);
            // A parent's @cfgid variable has to be declared and set before a child's INSERT reads
            // it, so parents must come first.
            cg = CallActionOrderParentFirst(cg);
            foreach(ExportCallActionConfig c in cg)
            {
                string varparent;
                // A ParentId of 0 comes from a NULL parent_id in FromSqlReader and is written back
                // as NULL.
                if(c.ParentId == 0)
                {
                    varparent = "NULL";
                }
                else
                {
                    varparent = CallActionCreateConfigId(c.ParentId);
                }
                // Variables are named after the source config id, so a child can find its parent's
                // new id by the parent's source id. For example, source config 12 becomes
                // @cfgid12.
                string vardata = CallActionCreateConfigId(c.ConfigId);
                string varpid = CallActionCreateProfileId(ps.IndexOf(c.ProfileName));
                sb.AppendLine(string.Format("DECLARE {0} INT", vardata));
                sb.AppendLine(string.Format("INSERT INTO zydesk_call_action_config (config_name, parent_id, profile_id, owner_id) VALUES ('{0}', {1}, {2}, {3})", c.ConfigName, varparent, varpid, "@pid"));
                sb.AppendLine(string.Format("SET {0} = (SELECT SCOPE_IDENTITY())", vardata));
            }
            // Data rows run after all configs exist and point at the new config ids through the
            // same @cfgid variables.
            foreach(ExportCallActionConfigData c in data)
            {
                sb.AppendLine(string.Format("INSERT INTO zydesk_call_action_config_data (config_id, param, value) VALUES ({0}, '{1}', N'{2}')", CallActionCreateConfigId(c.ConfigId), c.Param, c.Value));
            }
        }

        private string CallActionCreateConfigId(int id)
        {
            return string.Format("@cfgid{0}", id);
        }

        private string CallActionCreateProfileId(int indexof)
        {
            return string.Format("@capid{0}", indexof);
        }

        /// <summary>
        /// Orders configs so that each parent comes before its children. It makes repeated passes
        /// over the remaining items; an item is placed when it has no parent or its parent is
        /// already placed.
        /// </summary>
        private static ExportCallActionConfig[] CallActionOrderParentFirst(ExportCallActionConfig[] cg)
        {
            List<ExportCallActionConfig> ordered = new List<ExportCallActionConfig>();
            List<ExportCallActionConfig> rest = new List<ExportCallActionConfig>(cg);
            HashSet<int> done = new HashSet<int>();
            while (rest.Count > 0)
            {
                int count = rest.Count;
                // Items placed earlier in the same pass count as done at once. For example, with
                // A(id 1, parent 0), B(2, parent 3), C(3, parent 1), pass one places A and C and
                // pass two places B, giving A, C, B.
                for (int i = 0; i < rest.Count; i++)
                {
                    if (rest[i].ParentId == 0 || done.Contains(rest[i].ParentId))
                    {
                        done.Add(rest[i].ConfigId);
                        ordered.Add(rest[i]);
                        // The i-- keeps the index on the item that moved into the removed slot.
                        rest.RemoveAt(i--);
                    }
                }
                // If a pass places nothing, the remaining items have parents that are missing or
                // form a cycle. They are added in their current order and the loop stops, so it
                // always ends.
                if (rest.Count == count)
                {
                    ordered.AddRange(rest);
                    break;
                }
            }
            return ordered.ToArray();
        }

        /// <summary>
        /// Get or set all profile
        /// </summary>
        public IEnumerable<Profile> Profiles
        {
            // Returns an empty array, after a message box, when there is no connection or the
            // request throws; nothing is thrown to the caller.
            get
            {
                if (sqlHandler.IsOpen)
                {
                    try
                    {
                        Statement statement = parser.SelectAllProfiles();
                        return sqlHandler.Request(statement, parser.ToProfile);
                    }
                    catch (Exception ex)
                    {
                        MdiMessageBox.Show("Can not load profiles, " + ex.Message);
                        return new Profile[0];
                    }
                }
                else
                {
                    MdiMessageBox.Show("Can not load profiles, no Sql connection");
                    return new Profile[0];
                }
            }
            // The parser turns the whole collection into one statement. The statement is run only
            // with an open connection, and failures are shown in a message box rather than thrown.
            set
            {
                if (sqlHandler.IsOpen)
                {
                    try
                    {
                        Statement statement = parser.UpdateInsertDeleteProfiles(value);
                        // A result below the number of profiles given is taken as a failure and
                        // reported.
                        if (sqlHandler.Request(statement) < value.Count())
                        {
                            MdiMessageBox.Show("Can not insert/update profiles");
                        }
                    }
                    catch (Exception ex)
                    {
                        MdiMessageBox.Show("Can not insert/update profiles, " + ex.Message);
                    }
                }
                else
                {
                    MdiMessageBox.Show("Can not insert/update profiles, no Sql connection");
                }
            }
        }

        /// <summary>
        /// One call action config row. The strings that go into the script are escaped when the
        /// struct is built, so the Append code can put them straight into literals.
        /// </summary>
        private struct ExportCallActionConfig : IComparable<ExportCallActionConfig>
        {
            public readonly int ConfigId;
            public readonly int ParentId;
            public readonly string ConfigName;
            public readonly string ProfileName;
            public readonly string OwnerId;

            public ExportCallActionConfig(int configid, int parentid, string configname, string profilename, string ownerid)
            {
                ConfigId = configid;
                ParentId = parentid;
                ConfigName = Statement.Escape(configname);
                ProfileName = Statement.Escape(profilename);
                OwnerId = ownerid;
            }

            /// <summary>
            /// Column order follows the SELECT in AppendCallaction: id, parent, name, profile name,
            /// owner. A NULL parent becomes 0.
            /// </summary>
            public static ExportCallActionConfig FromSqlReader(DbDataReader reader)
            {
                int lParentId = 0;
                if(!(reader.GetValue(1) is DBNull))
                {
                    lParentId = reader.GetInt32(1);
                }
                return new ExportCallActionConfig(reader.GetInt32(0), lParentId, reader.GetString(2), reader.GetString(3), reader.GetString(4));
            }

            /// <summary>
            /// Compares ParentId only, which is what Array.Sort uses to put root configs first.
            /// </summary>
            public int CompareTo(ExportCallActionConfig other)
            {
                return this.ParentId.CompareTo(other.ParentId);
            }
        }

        /// <summary>
        /// One param/value pair of a call action config, escaped when built.
        /// </summary>
        private struct ExportCallActionConfigData
        {
            public readonly int ConfigId;
            public readonly string Param;
            public readonly string Value;

            public ExportCallActionConfigData(int configid, string param, string value)
            {
                ConfigId = configid;
                Param = Statement.Escape(param);
                Value = Statement.Escape(value);
            }

            public static ExportCallActionConfigData FromSqlreader(DbDataReader reader)
            {
                return new ExportCallActionConfigData(reader.GetInt32(0), reader.GetString(1), reader.GetString(2));
            }
        }

        /// <summary>
        /// One layout item, with both strings escaped when built.
        /// </summary>
        private struct ExportLayoutItem
        {
            public readonly string LayoutIdentifier;
            public readonly string LayoutParam;

            public ExportLayoutItem(string layout_identifier, string layout_param)
            {
                LayoutIdentifier = Statement.Escape(layout_identifier);
                LayoutParam = Statement.Escape(layout_param);
            }

            public static ExportLayoutItem FromSqlReader(DbDataReader reader)
            {
                return new ExportLayoutItem(reader.GetString(0), reader.GetString(1));
            }
        }

        /// <summary>
        /// Keeps the source layout id for looking up items and creates a new id for the copy.
        /// </summary>
        private struct ExportLayout
        {
            public readonly string OrgLayoutID;
            public readonly string LayoutID;
            public readonly string Tag;
            public readonly string LayoutName;

            public ExportLayout(string orig_layout_id, string layout_name, string tag)
            {
                OrgLayoutID = orig_layout_id;
                // The "N" format gives 32 hex digits with no hyphens. Each construction makes a
                // new id, so every export gives new layout ids.
                LayoutID = Guid.NewGuid().ToString("N");
                LayoutName = Statement.Escape(layout_name);
                Tag = Statement.Escape(tag);

            }

            public static ExportLayout FromSqlReader(DbDataReader reader)
            {
                return new ExportLayout(reader.GetString(0), reader.GetString(1), reader.GetString(2));
            }
        }

        /// <summary>
        /// One config entry: an int key and an escaped value.
        /// </summary>
        private struct ExportConfigEntry
        {

            public readonly int Key;
            public readonly string Value;

            public ExportConfigEntry(int key, string value)
            {
                Key = key;
                Value = Statement.Escape(value);
            }

            public static ExportConfigEntry FromSqlReader(DbDataReader reader)
            {
                return new ExportConfigEntry(reader.GetInt32(0), reader.GetString(1));
            }
        }

        /// <summary>
        /// One endpoint constraint: endpoint id and auth level, both ints written unquoted.
        /// </summary>
        private struct ExportConfigConstrain
        {
            public readonly int EndpointID;
            public readonly int Authlevel;

            public ExportConfigConstrain(int endpoint_id, int authlevel)
            {
                EndpointID = endpoint_id;
                Authlevel = authlevel;
            }

            public static ExportConfigConstrain FromSqlReader(DbDataReader reader)
            {
                return new ExportConfigConstrain(reader.GetInt32(0), reader.GetInt32(1));
            }
        }

        /// <summary>
        /// One module name from the profile's module map, escaped when built.
        /// </summary>
        private struct ExportProfileModule
        {
            public readonly string Module;

            public ExportProfileModule(string module)
            {
                Module = Statement.Escape(module);
            }

            public static ExportProfileModule FromSqlReader(DbDataReader reader)
            {
                return new ExportProfileModule(reader.GetString(0));
            }
        }

        /// <summary>
        /// One module/license pair from the catalogue, both escaped when built.
        /// </summary>
        private struct ExportLicenseModule
        {
            public readonly string ModuleName;
            public readonly string LicenseName;

            public ExportLicenseModule(string module_name, string license_name)
            {
                ModuleName = Statement.Escape(module_name);
                LicenseName = Statement.Escape(license_name);
            }

           public static ExportLicenseModule FromSqlReader(DbDataReader reader)
            {
                return new ExportLicenseModule(reader.GetString(0), reader.GetString(1));
            }
        }

        /// <summary>
        /// Name and group sync method of the profile being exported; the name is escaped when
        /// built.
        /// </summary>
        private struct ExportProfile
        {
            public readonly string ProfileName;
            public readonly int SyncMethod;

            public ExportProfile(string profilename, int syncmethod)
            {
                ProfileName = Statement.Escape(profilename);
                SyncMethod = syncmethod;
            }

            public static ExportProfile FromSqlReader(DbDataReader reader)
            {
                return new ExportProfile(reader.GetString(0), reader.GetInt32(1));
            }
        }
    }
}
