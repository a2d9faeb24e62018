/*
 * Builds the stored-procedure calls that read and update config entries, and maps result rows to
 * ConfigEntryHandler<U>.Entry. Subclasses convert between the key type U and the integer key
 * stored in the database.
 */
using System.Data.Common;
using System.Data.SQLite;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public abstract class ConfigEntriesParser<U>
    {
        protected abstract int ToInt(U u);
        protected abstract U ToU(int i);

        /// <summary>
        /// Filters by profile, owner and level; ConfigEntryHandler.Load passes the handler's own
        /// profile id here.
        /// </summary>
        public Statement SelectConfigEntries(int profile_id, string owner_id, int authlevel)
        {
            return MsSqlHandler.CreateEXEC("zydesk_config_entries_get")
                .Arg("pid", profile_id).
                Arg("owner_id", owner_id).
                Arg("authlevel", authlevel).
                ToStatement();

        }

        /// <summary>
        /// The owner comes from the entry, while the profile and level are passed separately; the
        /// key is converted with ToInt.
        /// </summary>
        public Statement UpdateConfigEntry(int profile_id, int authlevel, ConfigEntryHandler<U>.Entry entry)
        {
            return MsSqlHandler.CreateEXEC("zydesk_config_entry_upd").
                Arg("pid", profile_id).
                Arg("owner_id", entry.OwnerId).
                Arg("authlevel", authlevel).
                Arg("conf_key", ToInt(entry.KeyId)).
                Arg("conf_val", entry.Value).
                ToStatement();
        }

        public virtual ConfigEntryHandler<U>.Entry ParseEntry(DbDataReader reader) // Can't be abstract, because then the signature isn't correct
        {
            // Expects owner text in column 0, the integer key in column 1 and the value text in
            // column 2.
            return new ConfigEntryHandler<U>.Entry(reader.GetString(0), ToU(reader.GetInt32(1)), reader.GetString(2));
        }

        public virtual ConfigEntryHandler<U>.Entry ParseEntry(SQLiteDataReader reader)
        {
            return new ConfigEntryHandler<U>.Entry(reader.GetString(0), ToU(reader.GetInt32(1)), reader.GetString(2));
        }

    }
}
