/*
 * Reads license module rows and builds SQL that lists them or replaces the contents of
 * zydesk_license_module with a given set. Both readers take the module name from column 0 and the
 * license name from column 1, matching the order SelectAllLicenseModules selects. There are
 * separate writers for SQL Server and SQLite, and the SQL Server one uses an update-else-insert
 * pattern.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LicenseModuleParser
    {
        public InnerTypes.LicenseModule ToLicenseModule(SQLiteDataReader reader)
        {
            return new InnerTypes.LicenseModule(reader.GetString(0), reader.GetString(1));
        }

        public InnerTypes.LicenseModule ToLicenseModule(DbDataReader reader)
        {
            return new InnerTypes.LicenseModule(reader.GetString(0), reader.GetString(1));
        }

        public Statement SelectAllLicenseModules()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT");
            sb.AppendLine("module_name,");
            sb.AppendLine("license_name");
            sb.AppendLine("FROM zydesk_license_module");
            sb.AppendLine("ORDER BY module_name ASC;");
            return new Statement(sb.ToString());
        }

        /// <summary>
        /// For each module, updates its license name and inserts the row when that update touched
        /// no row. It then deletes every row whose name is not among the given modules.
        /// </summary>
        public Statement InsertAllLicenseModulesMS(IEnumerable<InnerTypes.LicenseModule> modules)
        {
            StringBuilder sb = new StringBuilder();
            List<String> names = new List<string>();
            foreach (var module in modules)
            {
                sb.AppendLine(String.Format("UPDATE zydesk_license_module SET license_name = '{1}' WHERE module_name = '{0}' IF @@ROWCOUNT = 0 INSERT INTO zydesk_license_module(module_name, license_name) VALUES ('{0}', '{1}');",
                    Statement.Escape(module.Name),
                    Statement.Escape(module.LicenseName)));

                names.Add(module.Name);
            }

            sb.AppendLine("DELETE FROM zydesk_license_module WHERE module_name NOT IN (");

            // The leading '' keeps the NOT IN list valid when there are no modules. In that case
            // the delete removes every row except one whose module name is empty.
            sb.Append("''");
            foreach (var name in names)
            {
                sb.Append(String.Format(", '{0}'",
                   Statement.Escape(name)));
            }

            sb.AppendLine(");");

            return new Statement(sb.ToString());
        }

        /// <summary>
        /// Clears the table and then inserts each module in order, so afterwards it holds only the
        /// given list.
        /// </summary>
        public Statement InsertAllLicenseModulesSQLite(IEnumerable<InnerTypes.LicenseModule> modules)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("DELETE FROM zydesk_license_module;");
            foreach (var module in modules)
            {
                sb.AppendLine(String.Format("INSERT INTO zydesk_license_module(module_name, license_name) VALUES ('{0}', '{1}');",
                    Statement.Escape(module.Name),
                    Statement.Escape(module.LicenseName)));
            }
            return new Statement(sb.ToString());
        }
    }
}
