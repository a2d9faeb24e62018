/*
 * Maps the four database connection ids onto IniData: Load reads the matching property, and Save
 * stores the value under its ini key through IniData.Save, which rewrites every held key to the
 * file. Any other id loads as "" with false and is never saved; owner and auth level are ignored.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Ini
{
    /// <summary>
    /// Loads and saves the database connection settings (ConfigIDs.sql_*) in the local start
    /// settings; a saved value is written to Zydesk.ini in the application data folder. Every
    /// other id is not held here.
    /// </summary>
    public class IniConfigEntryHandler : IConfigEntryHandler<string, ConfigIDs>
    {
        private readonly IniData ini;

        public IniConfigEntryHandler(IniData ini)
        {
            this.ini = ini;
        }

        /// <summary>
        /// Returns the ini key for an id, matching IniData's property names; null for any other id,
        /// which tells Save to skip it.
        /// </summary>
        private static string Key(ConfigIDs configId)
        {
            switch (configId)
            {
                case ConfigIDs.sql_datasource: return "DB_Server";
                case ConfigIDs.sql_userid: return "DB_UserID";
                case ConfigIDs.sql_password: return "DB_Password";
                case ConfigIDs.sql_initialcatalog: return "DB_Catalog";
            }
            return null;
        }

        public bool Load(string ownerId, int authlevel, ConfigIDs configId, out string value)
        {
            switch (configId)
            {
                case ConfigIDs.sql_datasource: value = ini.DB_Server; return true;
                case ConfigIDs.sql_userid: value = ini.DB_UserID; return true;
                case ConfigIDs.sql_password: value = ini.DB_Password; return true;
                // Loads "ZYDB" when the key is unset, since DB_Catalog supplies that default.
                case ConfigIDs.sql_initialcatalog: value = ini.DB_Catalog; return true;
            }
            value = "";
            return false;
        }

        public void Save(string ownerId, int authlevel, ConfigIDs configId, string value, bool authLevelChanged)
        {
            string key = Key(configId);
            if (key != null)
            {
                ini.Save(key, value);
            }
        }

        /// <summary>
        /// Each Load reads IniData directly, so nothing is held here to drop.
        /// </summary>
        public void InvalidateConfig(string ownerId, int authlevel)
        {
        }
    }
}
