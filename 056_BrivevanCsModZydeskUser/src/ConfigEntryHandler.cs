/*
 * Reads and writes configuration values per owner and auth level, and keeps an in-memory cache
 * that ConfigEntriesParser and MsSqlHandler fill. Load fetches all entries for an owner and level
 * pair on first use and answers later lookups from the cache. Save skips a write when the cached
 * value is unchanged; otherwise it writes at once or, between TransactionBegin and
 * TransactionCommit, queues the statement. A successful immediate write clears the whole cache,
 * and InvalidateConfig drops one owner and level slice. Load, Save and InvalidateConfig reach the
 * cache through ZyLock.Lock on map.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ConfigEntryHandler<U> : IConfigEntryHandler<string, U>
    {
        private static string logId = "ConfigEntryHandler";

        /// <summary>
        /// One cached row: the owner and key are fixed, and Save may overwrite the value to keep
        /// the cache in step with a write.
        /// </summary>
        public class Entry
        {
            private string owner_id;
            private U key_id;
            private string value;

            public string OwnerId { get { return owner_id; } }
            public U KeyId { get { return key_id; } }
            public string Value { get { return value; } set { this.value = value; } }

            public Entry(string owner_id, U key_id, string value)
            {
                this.owner_id = owner_id;
                this.key_id = key_id;
                this.value = value;
            }
        }

        private MsSqlHandler msSqlHandler;
        private ConfigEntriesParser<U> parser;

        private int profile_id;
        private bool updateUserProfiles; // Make all user profile values follow admin profile (default = true)

        public ConfigEntryHandler(MsSqlHandler msSqlHandler, ConfigEntriesParser<U> parser, int profile_id, bool updateUserProfiles = true)
        {
            this.msSqlHandler = msSqlHandler;
            this.parser = parser;
            this.profile_id = profile_id;
            this.updateUserProfiles = updateUserProfiles;
        }


        /// <summary>
        /// Removes only the slice for this owner and level, so the next Load for that pair queries
        /// again.
        /// </summary>
        public void InvalidateConfig(string ownerId, int authlevel)
        {
            string entrymapkey = GetMapKey(ownerId, authlevel);
            using (ZyLock.Lock(map, "-"))
            {
                map.Remove(entrymapkey);
            }
        }


        /// <summary>
        /// The outer key is GetMapKey(owner, level); for example, owner "abc" at level 2 gives
        /// "abc-2". The inner key is the config key.
        /// </summary>
        private Dictionary<string, Dictionary<U, Entry>> map = new Dictionary<string, Dictionary<U, Entry>>();
        /// <summary>
        /// Save raises it to Global for some writes, and it is reset to Local after every immediate
        /// write or commit.
        /// </summary>
        ChangeRange querychangerange = ChangeRange.Local;
        
        
        public bool Load(string ownerId, int authlevel, U keyId, out string s)
        {
            string entryMapKey = GetMapKey(ownerId, authlevel);
            using (ZyLock.Lock(map, "-"))
            {
                // The slice is created before the query, so an owner and level with no rows is
                // cached as empty, and later lookups return false without querying.
                if (!map.ContainsKey(entryMapKey))
                {
                    map[entryMapKey] = new Dictionary<U, Entry>();
                    
                    // must use default profile_id 
                    Statement statement = parser.SelectConfigEntries(profile_id, ownerId, authlevel);
                    foreach (Entry entry in (msSqlHandler.Request<Entry>(statement, parser.ParseEntry)))
                        map[entryMapKey][entry.KeyId] = entry;
                }

                Entry cachedEntry;
                if (map[entryMapKey].TryGetValue(keyId, out cachedEntry))
                {
                    s = cachedEntry.Value;
                    return true;
                }
            }

            // A missing key gives an empty string and false.
            s = "";
            return false;
        }

        private string ParseString(DbDataReader reader)
        {
            return reader.GetString(0);
        }

        private List<string> GetProfileUserIds(int profile_id)
        {
            List<string> result = new List<string>();
            // Get all user_id of the profile
            StringBuilder stringBuilderOneProfile = new StringBuilder();
            stringBuilderOneProfile.AppendLine("SELECT zydesk_user.user_id");
            stringBuilderOneProfile.AppendLine("FROM zydesk_profile_usr_map INNER JOIN");
            stringBuilderOneProfile.AppendLine("     zydesk_user ON zydesk_profile_usr_map.usr_dn = zydesk_user.usr_dn");
            // profile_id is an int, so only its digits go into the SQL text.
            stringBuilderOneProfile.AppendLine("WHERE (zydesk_profile_usr_map.profile_id = " + profile_id.ToString() + ")");
            Statement statementOneProfile = new Statement(stringBuilderOneProfile.ToString());
            foreach (string s in (msSqlHandler.Request<string>(statementOneProfile, ParseString)))
            {
                result.Add(s);
            }
            return result;
        }

        /// <summary>
        /// Copies one value to every user of this handler's profile at AuthLevel.Default, using one
        /// update statement per user.
        /// </summary>
        private void SetProfileValues(U KeyId, string value)
        {
            List<string> allUserIds = GetProfileUserIds(profile_id);
            Log.LogOkLowLevel(logId, String.Format("SaveProfileValues. Updating user profiles with Admin value: keyId = {0}, value = {1}, number of profiles to update = {2}", KeyId, value, allUserIds.Count));
            foreach (string user_id in allUserIds)
            {
                Statement statement = parser.UpdateConfigEntry(profile_id, (int)AuthLevel.Default, new Entry(user_id, KeyId, value));
                // Inside a transaction the update is only queued; TransactionCommit sends it.
                if (intransaction)
                {
                    transactionStatements.Add(statement);
                }
                else
                {
                    try
                    {
                        // Outside a transaction each user's update is sent at once, and the loop
                        // goes on for every user in the list.
                        if (this.msSqlHandler.Request(statement) > 0)
                        {
                            // Any successful update drops the whole cache.
                            this.map.Clear();
                            continue;
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.LogExceptionMiddleLevel(logId, "SaveProfileValues: Could not save Entry", exception);
                    }
                    finally
                    {
                        querychangerange = ChangeRange.Local;
                    }
                    Log.LogWarningMiddleLevel(logId, "SaveProfileValues>: Could not not save Entry");

                }
            }
        }



        public void Save(string ownerId, int authlevel, U KeyId, string value, bool authLevelChanged)
        {
            // This check only logs; the save goes ahead whatever the owner length is.
            if( authlevel == (int)AuthLevel.Default && ownerId.Length < 20)
                Log.LogWarningLowLevel(logId, String.Format("Save. Owner not a 'User Default' user? authlevel = {0}, ownerId = {1}", authlevel, ownerId));
            bool shouldsave = true;
            string entryMapKey = GetMapKey(ownerId, authlevel);
            // Reads and writes the cache under the same lock that Load and InvalidateConfig
            // use.
            using (ZyLock.Lock(map, "-"))
            {
                // An entry that is not yet cached is always saved. A cached entry is saved only
                // when its value differs, and the cache is updated in place before the database
                // write, so inside a transaction the cache already shows the queued value.
                if (map.ContainsKey(entryMapKey) && map[entryMapKey].ContainsKey(KeyId))
                {
                    if (map[entryMapKey][KeyId].Value == value)
                        shouldsave = false;
                    else
                        map[entryMapKey][KeyId].Value = value;
                }
            }

            if( shouldsave == false )
                return;

            if (Log.EnableExtendedLog)
                Log.LogOkLowLevel(logId, String.Format("Save. KeyId = {0}, value = {1} saved (changed)", KeyId, value));


            Statement statement = parser.UpdateConfigEntry(profile_id, authlevel, new Entry(ownerId, KeyId, value));
            if (authlevel != (int)AuthLevel.Default || ownerId.Equals("00000000000000000000000000000000")) // trig master pages to be updated
                querychangerange = ChangeRange.Global;
            
            if (intransaction) // If currently in a transaction, stop here and store the statement to execute later
            {
                transactionStatements.Add(statement);
            }
            else
            {
                try
                {
                    // When rows are affected, the whole cache is cleared so every owner and level
                    // reloads. Zero rows or an exception falls through to the warning, and the
                    // cached value set above stays in place.
                    if (msSqlHandler.Request(statement) > 0)
                    {
                        using (ZyLock.Lock(map, "-"))
                        {
                            map.Clear();
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    Log.LogExceptionMiddleLevel(logId, "Could not save Entry", e);
                }
                finally
                {
                    querychangerange = ChangeRange.Local;
                }
                Log.LogWarningMiddleLevel(logId, "Could not not save Entry");

            }
        }


        List<Statement> transactionStatements = new List<Statement>();

        bool intransaction = false;
        /// <summary>
        /// Begin and Commit must alternate: a second Begin, or a Commit without a Begin, throws.
        /// Begin empties any queue left from an earlier transaction.
        /// </summary>
        public void TransactionBegin()
        {
            if (intransaction)
                throw new Exception("Transaction allready in action");

            transactionStatements.Clear();
            intransaction = true;
        }

        public void TransactionCommit()
        {
            if (!intransaction)
                throw new Exception("No transaction has been initialized");

            if(transactionStatements.Count > 0)
            {
                Log.LogOkLowLevel(logId, String.Format("TransactionCommit. {0} conmfig item(s) to save!", transactionStatements.Count));
                // All queued statements go out as a single batch.
                Execute(transactionStatements);
            }
            else
            {
                Log.LogOkLowLevel(logId, "TransactionCommit. No changes made in config. Nothing to save!");
            }
            // The flag is reset even when Execute fails, because Execute logs errors and does not
            // rethrow them.
            querychangerange = ChangeRange.Local;
            intransaction = false;
        }

        private string GetMapKey(string owner_id, int authlevel)
        {
            return String.Format("{0}-{1}", owner_id, authlevel.ToString());
        }

        private void Execute(IEnumerable<Statement> statements)
        {
            StringBuilder builder = new StringBuilder();
            // Statements are joined line by line into one SQL text and sent in one request. The
            // affected-row count is not checked, so only an exception leads to the warning.
            foreach (Statement statement in statements)
                builder.AppendLine(statement.Value);

            var tStatement = new Statement(builder.ToString());

            try
            {
                this.msSqlHandler.Request(tStatement);
                return;
            }
            catch (Exception exception)
            {
                Log.LogExceptionMiddleLevel(logId, "Could not save Entry", exception);
            }
            finally
            {
                querychangerange = ChangeRange.Local;
            }
            Log.LogWarningMiddleLevel(logId, "Could not not save Entry");

        }

    }

}
