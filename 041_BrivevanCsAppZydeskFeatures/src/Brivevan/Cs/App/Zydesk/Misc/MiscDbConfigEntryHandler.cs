/*
 * Serves two misc configuration entries from in-memory MiscData and writes each saved entry to the
 * zydesk_misc table as a delete-then-insert SQL pair. Saves are buffered in one shared
 * StringBuilder. Between the configurator's BeforeApply and OK events the pairs pile up and go out
 * together as one statement on OK. Outside that window each save is sent at once. If the SQL
 * handler is not open, a warning is logged and the text stays in the buffer.
 */
using System;
using System.Text;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Misc
{
    /// <summary>
    /// Configuration tree node holder for misc settings in the database
    /// </summary>
    public class MiscDbConfigEntryHandler : IConfigEntryHandler<string, ConfigIDs>
    {
        private const string logId = "MiscDbConfigEntryHandler";

        private MsSqlHandler sqlhandler;
        private MiscData miscdata;
        /// <summary>
        /// Set from BeforeApply until OK; while it is set, BeginSave only appends to sqlsb and does
        /// not send.
        /// </summary>
        private bool intransaction = false;

        /// <summary>
        /// Pending SQL text. It is cleared by TransactionBegin and after a request is handed to the
        /// SQL handler. When the handler is closed the text is kept, so it goes out with the next
        /// successful request unless a new transaction clears it first.
        /// </summary>
        private StringBuilder sqlsb = new StringBuilder();

        public MiscDbConfigEntryHandler (ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator, MsSqlHandler sqlhandler, MiscData miscdata)
        {
            this.sqlhandler = sqlhandler;
            this.miscdata = miscdata;
            
            //notification of config save
            configurator.BeforeApply += configurator_BeforeApply;
            configurator.OK += configurator_OK;
        }

        private void configurator_BeforeApply(object sender, EventArgs e)
        {
            TransactionBegin();
        }

        private void configurator_OK(object sender, EventArgs e)
        {
            TransactionCommit();
        }
        #region IConfigEntryHandler<string,ConfigIDs> Members

        /// <summary>
        /// Only the two IDs below are served, and they are read from MiscData rather than the
        /// database. Any other ID yields an empty value and false.
        /// </summary>
        public bool Load(string ownerId, int authlevel, ConfigIDs configId, out string value)
        {
            switch (configId)
            {
                case ConfigIDs.program_autorestart_enabled:
                    value = miscdata.Environment_AutoRestartEnabled.ToString();
                    break;
                case ConfigIDs.supervisor_enabled:
                    value = miscdata.Supervisor_Enabled.ToString();
                    break;
                
                default:
                    value = "";
                    return false;
            }

            return true;
        }

        /// <summary>
        /// ownerId, authlevel and authLevelChanged are ignored; every save, whatever the ID, is
        /// queued through BeginSave.
        /// </summary>
        public void Save(string ownerId, int authlevel, ConfigIDs configId, string value, bool authLevelChanged)
        {
            BeginSave(configId, value);
        }

        public void InvalidateConfig(string ownerId, int authlevel)
        {
        }

        #endregion

        private void BeginSave(ConfigIDs key, string s)
        {
            // Doubling single quotes keeps the value inside its SQL string literal, for example
            // O'Neil becomes O''Neil. A null value is written as an empty string.
            string escaped = (s ?? "").Replace("'", "''");

            // Deleting the key first means the insert below replaces any earlier row for it rather
            // than adding alongside it.
            sqlsb.AppendFormat("DELETE FROM zydesk_misc WHERE misc_key = '{0}';", key.ToString());
            sqlsb.AppendLine();

            sqlsb.AppendFormat("INSERT INTO zydesk_misc (misc_key, misc_value) VALUES ('{0}', '{1}');", key.ToString(), escaped);
            sqlsb.AppendLine();

            if (!intransaction)
            {
                RequestSql();
            }
        }

        private void TransactionBegin()
        {
            intransaction = true;
            // Clears any text left from an earlier request that found the SQL handler closed, so
            // only this apply's saves are sent on OK.
            sqlsb.Length = 0;
        }

        private void TransactionCommit()
        {
            intransaction = false;
            RequestSql();
        }

        private void RequestSql()
        {
            if (sqlsb.Length != 0)
            {
                if (sqlhandler.IsOpen)
                {
                    sqlhandler.Request(new Statement(sqlsb));
                    sqlsb.Length = 0;
                }
                else
                {
                    Brivevan.Cs.Lib.Data.Log.LogWarningTopLevel(logId, "MiscDbConfigEntryHandler: Global settings not saved, MsSqlHandler not open", null);
                }
            }
        }
    }
}
