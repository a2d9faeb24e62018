/*
 * Turns result rows into layout sets and layout items, and builds the SQL statements that read,
 * create, reorder, rename, delete and store them. The parsing methods read columns by position, so
 * each query's column order must match them. Most statement builders call stored procedures
 * through MsSqlHandler and pass the auth level captured at construction. SetLayoutItems instead
 * writes a full transactional batch that replaces a layout's items. The returned Statement objects
 * are only built here; callers run them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LayoutHandlerParser
    {
        /// <summary>
        /// Auth level of the current user, fixed at construction and sent as an integer to the
        /// procedures that take auth_level or admin_level.
        /// </summary>
        private AuthLevel userauthlevel;
        private const String logId = "LayoutHandler";

        public LayoutHandlerParser(AuthLevel userauthlevel)
        {
            this.userauthlevel = userauthlevel;
        }

        /// <summary>
        /// Reads a layout set from the current row. Columns 0 to 4 (id, profile id, owner,
        /// position, name) are read as non-null. Columns 5 to 7 are optional and fall back to the
        /// enum's default, 0 and an empty string.
        /// </summary>
        public Layoutset ParseToLayoutset(DbDataReader reader)
        {
            String layoutSetId = reader.GetString(0);
            Int32 profile_id = reader.GetInt32(1);
            String owner = reader.GetString(2);
            Int32 position = reader.GetInt32(3);
            String name = reader.GetString(4);

            Layoutset.LayoutsetType layoutSetType = default(Layoutset.LayoutsetType);
            // Column 5 holds the set type as text, which EnumMap turns into the enum value.
            if (!(reader.GetValue(5) is DBNull))
            {
                layoutSetType = EnumMap<Layoutset.LayoutsetType>.Get(reader.GetString(5));
            }

            var originLayoutSetId = 0;
            if (!(reader.GetValue(6) is DBNull))
            {
                originLayoutSetId = reader.GetInt32(6);
            }

            string originOwner = "";
            if (!(reader.GetValue(7) is DBNull))
            {
                originOwner = reader.GetString(7);
            }


            try
            {
                // this "v_" part is a hack
                if (!String.IsNullOrEmpty(originOwner) && !String.IsNullOrEmpty(name) && name.StartsWith("v_"))
                {
                    // Only sets with an origin owner lose the prefix. A name of "v_Main" with a
                    // non-empty origin owner becomes "Main", while the same name with no origin
                    // owner stays "v_Main".
                    name = name.Substring("v_".Length);
                }
            }
            catch (Exception fehler)
            {
                // A failure while trimming is logged, and the set is still built with the name as
                // it stood.
                Log.LogExceptionLowLevel(logId, "ParseToLayoutset: Failed", fehler);
            }

            return new Layoutset(profile_id, owner, position, layoutSetId, name, originLayoutSetId, layoutSetType, originOwner);
        }

        /// <summary>
        /// Reads the layout identifier and parameter from columns 0 and 1; the SQLiteDataReader
        /// overload below does the same.
        /// </summary>
        public ILayoutItem ParseToLayoutItem(DbDataReader reader)
        {
            var layoutId = reader.GetString(0);
            var layoutParam = reader.GetString(1);
            return new LayoutItem(layoutId, layoutParam);
        }

        public ILayoutItem ParseToLayoutItem(SQLiteDataReader reader)
        {
            var layoutId = reader.GetString(0);
            var layoutParam = reader.GetString(1);
            return new LayoutItem(layoutId, layoutParam);
        }

        /// <summary>
        /// Builds a call to zydesk_layout_cleanup for one profile and user; unlike most builders
        /// here, it sends no auth level.
        /// </summary>
        public Statement Cleanup(int pid, string userid)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_cleanup")
                .Arg("pid", pid)
                .Arg("userid", userid)
                .ToStatement();
        }

        /// <summary>
        /// The set type is sent as its enum name through ToString.
        /// </summary>
        public Statement InsertLayoutset(Layoutset set)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_create")
                .Arg("profile_id", set.ProfileId)
                .Arg("user_id", set.Owner)
                .Arg("auth_level", (int)userauthlevel)
                .Arg("layout_id", set.LayoutID)
                .Arg("layout_name", set.Name)
                .Arg("tag", set.SetType.ToString())
                .Arg("pos", set.Position)
                .Arg("original_layout_id", set.OriginLayoutId)
                .ToStatement();
        }

        /// <summary>
        /// Joins one zydesk_layout_update_pos call per set into a single batch, each on its own
        /// line. With three sets the text holds three EXEC lines, and with no sets it is empty.
        /// </summary>
        public Statement UpdatePositions(IEnumerable<Layoutset> sets)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var layoutSet in sets)
            {
                sb.AppendLine(MsSqlHandler
                        .CreateEXEC("zydesk_layout_update_pos")
                        .Arg("pid", layoutSet.ProfileId)
                        .Arg("lid", layoutSet.LayoutID)
                        .Arg("pos", layoutSet.Position)
                        .Arg("auth_level", (int)userauthlevel)
                        .ToStatement()
                        .Value);
            }
            return new Statement(sb.ToString());
        }

        public Statement RenameLayoutset(Layoutset set, String newname)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_rename")
                .Arg("pid", set.ProfileId)
                .Arg("lid", set.LayoutID)
                .Arg("name", newname)
                .Arg("auth_level", (int)userauthlevel)
                .ToStatement();
        }

        /// <summary>
        /// SetNewId is called on the set while this statement is built, not when it runs, and its
        /// result is sent as new_lid next to the current id as orig_lid.
        /// </summary>
        public Statement DeleteUsersLayoutSet(Layoutset set)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_del_inherited_set")
                .Arg("pid", set.ProfileId)
                .Arg("auth_level", (int)userauthlevel)
                .Arg("orig_lid", set.LayoutID)
                .Arg("new_lid", set.SetNewId())
                .ToStatement();
        }

        /// <summary>
        /// Takes the profile id and owner directly rather than a set, and sends no auth level.
        /// </summary>
        public Statement DeleteProfileOwnerHiddenSet(int profile_id, String owner)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_del_user_inherited_set")
                .Arg("pid", profile_id)
                .Arg("userid", owner)
                .ToStatement();
        }

        public Statement DeleteLayoutset(Layoutset set)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_del")
                .Arg("pid", set.ProfileId)
                .Arg("lid", set.LayoutID)
                .Arg("auth_level", (int)userauthlevel)
                .ToStatement();
        }

        public Statement GetUserLayoutsets(int pid, String user_id)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_get_sets")
                .Arg("pid", pid)
                .Arg("user_id", user_id)
                .Arg("admin_level", (int)userauthlevel)
                .ToStatement();
        }

        /// <summary>
        /// is_admin_set is 1 only when the owner equals InnerTypes.Id.Empty.Value, otherwise 0.
        /// </summary>
        public Statement GetLayoutItems(Layoutset set)
        {
            return MsSqlHandler
                .CreateEXEC("zydesk_layout_get_items")
                .Arg("pid", set.ProfileId)
                .Arg("layoutid", set.LayoutID)
                .Arg("is_admin_set", (set.Owner == InnerTypes.Id.Empty.Value ? 1 : 0))
                .ToStatement();
        }

        /// <summary>
        /// Builds one T-SQL batch that deletes every item of the layout and then inserts the given
        /// ones, all inside a transaction.
        /// </summary>
        public Statement SetLayoutItems(Layoutset set, IEnumerable<ILayoutItem> items)
        {
            StringBuilder sb = new StringBuilder();
            // @ec carries the last error code, and each later step runs only while it is still 0.
            sb.AppendLine("DECLARE @ec int");
            sb.AppendLine("SET @ec = @@ERROR");
            sb.AppendLine("-- Store the transaction count");
            sb.AppendLine("DECLARE @tcoe int");

            sb.AppendLine("IF @ec = 0");
            sb.AppendLine("BEGIN");
            // @tcoe records the transaction count before BEGIN TRANSACTION, so the end of the
            // batch can tell whether a transaction was opened here.
            sb.AppendLine("    SET @tcoe = @@TRANCOUNT");
            sb.AppendLine("    BEGIN TRANSACTION");
            sb.AppendLine("END");

            sb.AppendLine("IF @ec = 0");
            sb.AppendLine("BEGIN");
            sb.AppendLine("-- delete old data");
            sb.AppendLine("    DELETE FROM zydesk_layout_items WHERE layout_id = '" + Statement.Escape(set.LayoutID) + "'");
            sb.AppendLine("    SET @ec = @@ERROR");
            sb.AppendLine("END");
            sb.AppendLine("IF @ec = 0");
            sb.AppendLine("BEGIN");

            // All items go into one multi-row INSERT. The first item writes the INSERT header and
            // each later one is prefixed with a comma. With no items no INSERT is written, so the
            // batch only deletes the old items.
            bool start = true;
            foreach (var item in items)
            {
                if (start)
                {
                    sb.AppendLine("INSERT INTO zydesk_layout_items (layout_id, layout_identifier, layout_param) VALUES");
                }
                else
                {
                    sb.Append(",");
                }
                start = false;

                sb.AppendLine("('" + Statement.Escape(set.LayoutID) + "', '" + Statement.Escape(item.LayoutIdentifier) + "', '" + Statement.Escape(item.LayoutParam) + "')");
            }
            sb.AppendLine("SET @ec = @@ERROR");
            sb.AppendLine("END");

            sb.AppendLine("-- If any transactions have been performed we now commit all of them if there");
            sb.AppendLine("-- have been no errors.");
            // Commits when every step left @ec at 0 and rolls back otherwise, so the delete and
            // the inserts take effect together or not at all.
            sb.AppendLine("IF @@TranCount > @tcoe");
            sb.AppendLine("BEGIN");
            sb.AppendLine("    IF @ec = 0");
            sb.AppendLine("    BEGIN");
            sb.AppendLine("        COMMIT TRANSACTION");
            sb.AppendLine("    END");
            sb.AppendLine("    ELSE BEGIN");
            sb.AppendLine("        ROLLBACK TRANSACTION");
            sb.AppendLine("    END");
            sb.AppendLine("END");

            return new Statement(sb.ToString());
        }
    }
}
