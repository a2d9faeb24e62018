/*
 * Caches per-tenant configuration rows loaded from a SQL database by stored procedure, grouped as
 * config name, section and key, and notifies subscribers when reloaded values differ from the
 * cached ones. Reads go through GetString and its typed wrappers, and each read reloads its config
 * through RefreshConfig, which fetches rows with GetConfiguration, diffs them against _confCache
 * in GetChangeCallbacksAndLogChanges, replaces the cached copy and then invokes the matching
 * callbacks. Subscriptions exist at three levels (single entries, whole sections, whole configs),
 * each optionally tied to a Zygo subscription whose callback triggers a refresh. A ten-minute
 * timer, switched on by Start, re-polls configs that have entry subscriptions. Two locks guard
 * shared state, _confCache for values and _subscriptionsLock for subscription tables, and where
 * both are held the cache lock comes first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Timers;
using NLog;
using Brivevan.Common.Multitenancy.Db;
using Brivevan.Common.Multitenancy.Utils;
using Brivevan.Common.Multitenancy.Zygo;
using Brivevan.Common.Utilities.Encryption;

namespace Brivevan.Common.Multitenancy.Config
{
    /// <summary>
    /// Each instance wraps one Database and an optional ZygoClient and owns its own cache,
    /// subscription tables and refresh timer.
    /// </summary>
    public class DatabaseConfig
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly Database _database;
        /// <summary>
        /// Null when Zygo is not enabled; every Zygo-backed subscribe call then throws, while the
        /// unsubscribe paths skip the client call through the null-conditional operator.
        /// </summary>
        private ZygoClient _zygoClient;

        private readonly TenantResourceIdentifier _tenantIdentifier;
        public string BareAddress => _database.SqlConfig.BareAddress;

        /// <summary>
        /// Exposes the underlying Database, throwing a generic Exception instead of returning null
        /// when none was supplied.
        /// </summary>
        public Database Database
        {
            get
            {
                if (_database == null)
                {
                    throw new Exception("Database is not available");
                }

                return _database;
            }
        }

        /// <summary>
        /// Same as the three-argument constructor with a null tenant identifier.
        /// </summary>
        internal DatabaseConfig(ZygoClient zygoClient, Database database)
            : this(zygoClient, database, null)
        {
        }

        /// <summary>
        /// Guards the six subscription tables below. GetChangeCallbacksAndLogChanges takes it while
        /// RefreshConfig already holds the _confCache lock, so code holding this lock must not go
        /// on to lock _confCache, or the two orders could deadlock.
        /// </summary>
        private readonly object _subscriptionsLock = new object();

        /// <summary>
        /// Cached values as config -&gt; section -&gt; key -&gt; value. GetConfiguration lowercases
        /// section and key, and the config key is the string RefreshConfig received, which most
        /// callers lowercase first. Every access locks this dictionary itself, and a value is null
        /// when the database column was NULL.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> _confCache = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
        /// <summary>
        /// Every registered entry per config/section/key column triple, one list element per
        /// subscribe call, so duplicates are kept. Change detection uses it to decide whether a
        /// change is logged and whether the values may appear in the log.
        /// </summary>
        private readonly ConfigDictionary<System.Collections.Generic.List<ConfigEntry>> _configEntries = new ConfigDictionary<System.Collections.Generic.List<ConfigEntry>>();

        /// <summary>
        /// Entry-level callbacks by column triple. A key is created even when the subscribe call
        /// passed a null callback, and these keys also form the list of configs the refresh timer
        /// polls.
        /// </summary>
        private readonly ConfigDictionary<System.Collections.Generic.List<Action<ConfigCallbackInfo>>> _databaseConfigNameSubscriptions = new ConfigDictionary<System.Collections.Generic.List<Action<ConfigCallbackInfo>>>();
        /// <summary>
        /// Section-level callbacks as config -&gt; section -&gt; callbacks, filled from the
        /// lowercased names at subscribe time so change detection can look them up by lowercase
        /// name.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Action<ConfigCallbackInfo>>>> _databaseSectionNameSubscriptions = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Action<ConfigCallbackInfo>>>>();
        /// <summary>
        /// Config-level callbacks, keyed by each config name exactly as it appears in ConfList.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Action<ConfigCallbackInfo>>> _databaseConfSubscriptions = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Action<ConfigCallbackInfo>>>();

        /// <summary>
        /// One Zygo subscription per (Zygo id, config) pair, holding the entries that share it; the
        /// Zygo subscription is released when its last entry is unsubscribed.
        /// </summary>
        private readonly Dictionary<ZygoConfigKey, ConfigEntriesSubscriptionSettings> _zygoConfigKeySubscriptionSettings = new Dictionary<ZygoConfigKey, ConfigEntriesSubscriptionSettings>();
        /// <summary>
        /// One Zygo subscription per ZygoSectionEntries value, shared by equal values and released
        /// when its list of sections empties.
        /// </summary>
        private readonly Dictionary<ZygoSectionEntries, SectionSubscriptionSettings> _zygoSectionSubscriptionSettings = new Dictionary<ZygoSectionEntries, SectionSubscriptionSettings>();
        /// <summary>
        /// One Zygo subscription per ZygoConfEntries value, shared by equal values and released
        /// when its list of config names empties.
        /// </summary>
        private readonly Dictionary<ZygoConfEntries, ConfSubscriptionSettings> _zygoConfSubscriptionSettings = new Dictionary<ZygoConfEntries, ConfSubscriptionSettings>();

        /// <summary>
        /// Held for the length of a timer tick so that a tick arriving while the previous one still
        /// runs is skipped instead of queued.
        /// </summary>
        private readonly object _refreshConfigTimerElapsedLock = new object();
        /// <summary>
        /// Repeats every 10 minutes (600,000 ms) and stays off until Start enables it.
        /// System.Timers.Timer raises Elapsed on thread-pool threads, so ticks can run alongside
        /// caller reads and subscribe calls.
        /// </summary>
        private readonly System.Timers.Timer _refreshConfigTimer = new System.Timers.Timer
        {
            AutoReset = true,
            Enabled = false,
            Interval = TimeSpan.FromMinutes(10).TotalMilliseconds
        };

        /// <summary>
        /// Only stores references and wires the Elapsed handler; nothing is loaded and the timer
        /// stays off until Start.
        /// </summary>
        internal DatabaseConfig(ZygoClient zygoClient, Database database, TenantResourceIdentifier tenantIdentifier)
        {
            _zygoClient = zygoClient;
            _database = database;
            _tenantIdentifier = tenantIdentifier;
            _refreshConfigTimer.Elapsed += RefreshConfigTimerOnElapsed;
        }

        /// <summary>
        /// Later subscribe and unsubscribe calls use the new client; Zygo subscriptions already
        /// registered are not touched here.
        /// </summary>
        internal void AssignZygo(ZygoClient zygoClient)
        {
            _zygoClient = zygoClient;
        }

        /// <summary>
        /// Records whether Start has run, so repeated Start or Stop calls return early.
        /// </summary>
        private bool _run;

        /// <summary>
        /// Enables the refresh timer once; further calls return early while _run is true.
        /// </summary>
        internal void Start()
        {
            if (_run) { return; }

            _refreshConfigTimer.Enabled = true;

            _run = true;

            _logger.Info("Successfully started Database Config");
        }

        /// <summary>
        /// Close releases the timer's resources rather than only disabling it, then clears _run.
        /// </summary>
        internal void Stop()
        {
            if (!_run) { return; }

            _refreshConfigTimer.Close();

            _run = false;
        }

        /// <summary>
        /// Timer tick: reloads every config that has entry subscriptions, so changes made in the
        /// database reach subscribers even without Zygo events. Section- and config-level
        /// subscriptions do not add names to this list. Exceptions are caught and logged.
        /// </summary>
        private void RefreshConfigTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            try
            {
                // don't run if already running
                if (Monitor.TryEnter(_refreshConfigTimerElapsedLock))
                {
                    try
                    {
                        List<string> configNames;
                        // The names are copied under the subscription lock and refreshed after it
                        // is released, because RefreshConfig takes the cache lock and then the
                        // subscription lock, and calling it with the subscription lock held would
                        // reverse that order. Lowercasing and Distinct make 'App' and 'app' one
                        // refresh.
                        lock (_subscriptionsLock)
                        {
                            configNames = _databaseConfigNameSubscriptions.Keys.Select(x => x.Name.ToLower()).Distinct().ToList();
                        }
                        foreach (var configName in configNames)
                        {
                            RefreshConfig(configName);
                        }
                    }
                    finally
                    {
                        Monitor.Exit(_refreshConfigTimerElapsedLock);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to run refresh config timer");
            }
        }

        /// <summary>
        /// Entry overloads without Zygo: each wraps its argument in a list, defaults
        /// fireCallbackInitially to true, and ends in the ConfigEntry form of
        /// SubscribeChangesPrivate.
        /// </summary>
        public void SubscribeChangesWithoutZygoEvents(ConfigEntry configEntry, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesWithoutZygoEvents(configEntry, callback, true);
        }

        public void SubscribeChangesWithoutZygoEvents(ConfigEntry configEntry, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesWithoutZygoEvents(new List<ConfigEntry> { configEntry }, callback, fireCallbackInitially);
        }

        public void SubscribeChangesWithoutZygoEvents(IEnumerable<ConfigEntry> configEntries, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesWithoutZygoEvents(configEntries, callback, true);
        }

        public void SubscribeChangesWithoutZygoEvents(IEnumerable<ConfigEntry> configEntries, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(configEntries, callback, fireCallbackInitially);
        }

        /// <summary>
        /// Zygo entry overloads. A null callback still registers the entries, so their config is
        /// polled and Zygo-refreshed, but nothing is invoked.
        /// </summary>
        public void SubscribeChanges(ZygoConfigEntry zygoConfigEntry, Action<ConfigCallbackInfo> callback = null)
        {
            SubscribeChanges(new List<ZygoConfigEntry> { zygoConfigEntry }, callback);
        }

        public void SubscribeChanges(IEnumerable<ZygoConfigEntry> zygoConfigEntries, Action<ConfigCallbackInfo> callback = null)
        {
            SubscribeChanges(zygoConfigEntries, callback, true);
        }

        public void SubscribeChanges(IEnumerable<ZygoConfigEntry> zygoConfigEntries, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            // OfType hands the ZygoConfigEntry objects on as ConfigEntry so the private method can
            // still detect the Zygo type per element; OfType also drops null elements.
            SubscribeChangesPrivate(zygoConfigEntries.OfType<ConfigEntry>().ToList(), callback, fireCallbackInitially);
        }

        public void SubscribeChanges(ZygoConfigEntry zygoConfigEntry, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(new List<ConfigEntry> { zygoConfigEntry }, callback, fireCallbackInitially);
        }

        /// <summary>
        /// Registers entries under the subscription lock, then reads their current values outside
        /// it, then optionally calls the callback once with a snapshot. The callback is shared by
        /// every entry in the call, so one delegate may cover many keys.
        /// </summary>
        private void SubscribeChangesPrivate(IEnumerable<ConfigEntry> configEntries, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            var addedConfigEntrys = new List<ConfigEntry>();

            lock (_subscriptionsLock)
            {
                foreach (var configEntry in configEntries)
                {
                    // Stores a plain ConfigEntry copy in the tables; the Zygo-typed object is kept
                    // only in the Zygo settings table. Unsubscribe rebuilds a plain entry the same
                    // way to find it again.
                    var plainConfigEntry = new ConfigEntry(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, configEntry.LogValue);
                    // Each call appends another copy, so subscribing the same entry twice leaves
                    // two list elements and takes two unsubscribes to clear.
                    if (!_configEntries.TryGetValue(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn,
                        out var entries))
                    {
                        entries = new List<ConfigEntry>();
                        _configEntries.Add(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, entries);
                    }
                    addedConfigEntrys.Add(plainConfigEntry);

                    entries.Add(plainConfigEntry);

                    // The callback list is created even when callback is null, which is enough for
                    // the timer to start polling this config.
                    if (!_databaseConfigNameSubscriptions.TryGetValue(plainConfigEntry.ConfigColumn, plainConfigEntry.SectionColumn, plainConfigEntry.KeyColumn,
                        out var callbacks))
                    {
                        callbacks = new List<Action<ConfigCallbackInfo>>();
                        _databaseConfigNameSubscriptions.Add(plainConfigEntry.ConfigColumn, plainConfigEntry.SectionColumn, plainConfigEntry.KeyColumn, callbacks);
                    }

                    if (callback != null)
                    {
                        callbacks.Add(callback);
                    }

                    if (configEntry is ZygoConfigEntry zygoConfigEntry)
                    {
                        // Thrown midway through the loop, so entries processed earlier in the same
                        // call remain registered.
                        if (_zygoClient == null) { throw new Exception("Unable to use ZygoConfigEntry when Zygo Connection is not enabled"); }

                        // Zygo subscriptions are shared per (ZygoConfigId, Config): the first
                        // entry creates settings whose callback reloads the entry's lowercased
                        // config and subscribes them, and later entries only join the list so
                        // unsubscribe can tell when the pair is unused.
                        var zygoConfigKeyKey = new ZygoConfigKey(zygoConfigEntry.ZygoConfigId, zygoConfigEntry.Config);
                        if (!_zygoConfigKeySubscriptionSettings.TryGetValue(zygoConfigKeyKey, out var confKeyZygoSubscriptionSettings))
                        {
                            var zygoSubscriptionSettings = new Zygo.SubscriptionSettings("config", zygoConfigEntry.ZygoConfigId, x =>
                            {
                                // Passes the Zygo data through RefreshConfig so the resulting
                                // ConfigCallbackInfo objects carry it.
                                RefreshConfig(plainConfigEntry.ConfigLower, x);
                            });
                            confKeyZygoSubscriptionSettings = new ConfigEntriesSubscriptionSettings(configEntry, zygoSubscriptionSettings);
                            _zygoConfigKeySubscriptionSettings.Add(zygoConfigKeyKey, confKeyZygoSubscriptionSettings);
                            _zygoClient.Subscribe(zygoSubscriptionSettings);
                        }
                        else
                        {
                            confKeyZygoSubscriptionSettings.ConfigEntries.Add(configEntry);
                        }
                    }
                }
            }

            // Resolves which added entries currently have values. GetString and GetSectionValues
            // each reload the config from the database, so this step can itself fire change
            // callbacks for other subscribers.
            var outputAddedConfigEntrys = new List<ConfigEntry>();
            foreach (var addedConfigEntry in addedConfigEntrys)
            {
                // Only Named and Wildcard section columns are handled; entries with any other
                // section type add nothing to the output.
                switch (addedConfigEntry.SectionColumn.Type)
                {
                    case ConfigColumnType.Named:
                        // An empty or null value drops the entry from the initial snapshot, but
                        // the value is still logged when LogValue is set.
                        var valueFromDb = GetString(addedConfigEntry); ;
                        if (!string.IsNullOrEmpty(valueFromDb))
                        {
                            outputAddedConfigEntrys.Add(addedConfigEntry);
                        }
                        if (addedConfigEntry.LogValue)
                        {
                            _logger.Info($"{addedConfigEntry} has value: {valueFromDb}");
                        }
                        break;
                    case ConfigColumnType.Wildcard:
                        // A wildcard section expands to one concrete entry per section that holds
                        // the key. For config 'app', key 'url' and sections eu{url=x}, us{url=y},
                        // misc{}, the output gets (app, eu, url) and (app, us, url); misc is
                        // skipped because it lacks the key.
                        foreach (var configKeyAndValue in GetSectionValues(addedConfigEntry.Config, addedConfigEntry.Key))
                        {
                            if (!string.IsNullOrEmpty(configKeyAndValue.Value))
                            {
                                outputAddedConfigEntrys.Add(new ConfigEntry(addedConfigEntry.ConfigColumn, new ConfigColumn(configKeyAndValue.Key), addedConfigEntry.KeyColumn, addedConfigEntry.LogValue));
                            }
                            if (addedConfigEntry.LogValue)
                            {
                                _logger.Info($"{ConfigEntry.CreateToString(addedConfigEntry.ConfigColumn, new ConfigColumn(configKeyAndValue.Key), addedConfigEntry.KeyColumn)} has value: {configKeyAndValue.Value}");
                            }
                        }
                        break;
                }
            }

            // The initial call runs synchronously on the caller's thread after every lock is
            // released, with the leading flag true and an empty ConfigChanges to tell it apart
            // from change notifications. Its values come from _confCache as left by the reads
            // above.
            if (fireCallbackInitially && callback != null)
            {
                var currentConfigSections = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
                lock (_confCache)
                {
                    foreach (var outputAddedConfigEntry in outputAddedConfigEntrys)
                    {

                        // Walks the three cache levels by exact lowercase key; a missing level
                        // yields null and the entry is left out of the snapshot.
                        var configDictionaryInner = _confCache.FirstOrDefault(x => x.Key == outputAddedConfigEntry.ConfigLower)
                            .Value?.FirstOrDefault(x => x.Key == outputAddedConfigEntry.SectionLower).Value?.FirstOrDefault(x => x.Key == outputAddedConfigEntry.KeyLower).Value;
                        if (!string.IsNullOrEmpty(configDictionaryInner))
                        {
                            currentConfigSections
                                .AddIfAbsent(outputAddedConfigEntry.ConfigLower, new Dictionary<string, Dictionary<string, string>>())
                                .AddIfAbsent(outputAddedConfigEntry.SectionLower, new Dictionary<string, string>())
                                .Add(outputAddedConfigEntry.KeyLower, configDictionaryInner);
                        }
                    }

                }
                callback.Invoke(new ConfigCallbackInfo(true, currentConfigSections, outputAddedConfigEntrys, new ConfigChanges()));
            }
        }

        /// <summary>
        /// Section overloads: the string forms build a one-config, one-section SectionEntries, and
        /// the Zygo forms reach the same private method because ZygoSectionEntries is passed as a
        /// SectionEntries.
        /// </summary>
        public void SubscribeSectionChangesWithoutZygoEvents(SectionEntries sectionEntries, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(new List<SectionEntries> { sectionEntries }, callback, true);
        }

        public void SubscribeSectionChangesWithoutZygoEvents(SectionEntries sectionEntries, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(new List<SectionEntries> { sectionEntries }, callback, fireCallbackInitially);
        }

        public void SubscribeSectionChangesWithoutZygoEvents(IEnumerable<SectionEntries> sectionEntriesList, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(sectionEntriesList, callback, true);
        }

        public void SubscribeSectionChangesWithoutZygoEvents(IEnumerable<SectionEntries> sectionEntriesList, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(sectionEntriesList, callback, fireCallbackInitially);
        }

        public void SubscribeSectionChangesWithoutZygoEvents(string config, string section, Action<ConfigCallbackInfo> callback)
        {
            var configSections = new Dictionary<string, List<string>>();
            configSections.AddIfAbsent(config, new List<string>()).Add(section);
            SubscribeChangesPrivate(new List<SectionEntries> { new SectionEntries(configSections) }, callback, true);
        }

        public void SubscribeSectionChangesWithoutZygoEvents(string config, string section, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            var configSections = new Dictionary<string, List<string>>();
            configSections.AddIfAbsent(config, new List<string>()).Add(section);
            SubscribeChangesPrivate(new List<SectionEntries> { new SectionEntries(configSections) }, callback, fireCallbackInitially);
        }

        public void SubscribeSectionChanges(ZygoSectionEntries zygoSection, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(new List<SectionEntries> { zygoSection }, callback, true);
        }

        public void SubscribeSectionChanges(ZygoSectionEntries zygoSection, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(new List<SectionEntries> { zygoSection }, callback, fireCallbackInitially);
        }

        public void SubscribeSectionChanges(IEnumerable<ZygoSectionEntries> sections, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(sections, callback, true);
        }

        public void SubscribeSectionChanges(IEnumerable<ZygoSectionEntries> sections, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(sections, callback, fireCallbackInitially);
        }

        public void SubscribeSectionChanges(string zygoId, string config, string section, Action<ConfigCallbackInfo> callback)
        {
            var configSections = new Dictionary<string, List<string>>();
            configSections.AddIfAbsent(config, new List<string>()).Add(section);
            SubscribeChangesPrivate(new List<ZygoSectionEntries> { new ZygoSectionEntries(zygoId, configSections) }, callback, true);
        }

        public void SubscribeSectionChanges(string zygoId, string config, string section, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            var configSections = new Dictionary<string, List<string>>();
            configSections.AddIfAbsent(config, new List<string>()).Add(section);
            SubscribeChangesPrivate(new List<ZygoSectionEntries> { new ZygoSectionEntries(zygoId, configSections) }, callback, fireCallbackInitially);
        }

        /// <summary>
        /// Registers section callbacks and any Zygo subscription under the subscription lock, then
        /// optionally calls the callback once with cached copies of the requested sections.
        /// </summary>
        private void SubscribeChangesPrivate(IEnumerable<SectionEntries> sectionEntriesList, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            lock (_subscriptionsLock)
            {
                foreach (var sectionEntries in sectionEntriesList)
                {
                    if (callback != null)
                    {
                        // Stored under lowercased config and section names, the form change
                        // detection uses for its lookups.
                        foreach (var configSection in sectionEntries.ConfigSectionsLower)
                        {
                            foreach (var section in configSection.Value)
                            {
                                _databaseSectionNameSubscriptions
                                    .AddIfAbsent(configSection.Key, new Dictionary<string, List<Action<ConfigCallbackInfo>>>())
                                    .AddIfAbsent(section, new List<Action<ConfigCallbackInfo>>())
                                    .Add(callback);
                            }
                        }
                    }

                    if (sectionEntries is ZygoSectionEntries zygoSectionEntries)
                    {
                        if (_zygoClient == null) { throw new Exception("Unable to use ZygoConfigEntry when Zygo Connection is not enabled"); }

                        SectionSubscriptionSettings zygoSubscriptionSettings;
                        // Settings are found by the ZygoSectionEntries value itself, so sharing
                        // follows that type's equality. The Zygo callback reloads every config
                        // named in the entries.
                        if (!_zygoSectionSubscriptionSettings.TryGetValue(zygoSectionEntries, out zygoSubscriptionSettings))
                        {
                            zygoSubscriptionSettings = new SectionSubscriptionSettings(zygoSectionEntries, new Zygo.SubscriptionSettings("config", zygoSectionEntries.ZygoIdLower, x =>
                            {
                                RefreshConfig(zygoSectionEntries.ConfigSectionsLower.Keys.ToList(), x);
                            }));
                            _zygoSectionSubscriptionSettings.Add(zygoSectionEntries, zygoSubscriptionSettings);
                            _zygoClient.Subscribe(zygoSubscriptionSettings.SubscriptionSettings);
                        }
                        else
                        {
                            zygoSubscriptionSettings.Sections.Add(zygoSectionEntries);
                        }
                    }
                }
            }

            // The initial snapshot reads only _confCache and does not load from the database, so a
            // config that no read or refresh has loaded yet contributes nothing. Each section
            // dictionary is copied, so the callback cannot alter the cache through it.
            if (fireCallbackInitially && callback != null)
            {
                var currentConfigSections = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
                lock (_confCache)
                {
                    foreach (var sectionEntries in sectionEntriesList)
                    {
                        foreach (var configSection in sectionEntries.ConfigSectionsLower)
                        {
                            var configDictionary = _confCache.ContainsKey(configSection.Key.ToLower()) ? _confCache[configSection.Key.ToLower()] : null;
                            if (configDictionary != null)
                            {
                                foreach (var section in configSection.Value)
                                {
                                    var configDictionaryInner = configDictionary.ContainsKey(section) ? configDictionary[section] : null;
                                    if (configDictionaryInner != null)
                                    {
                                        currentConfigSections.AddIfAbsent(configSection.Key, new Dictionary<string, Dictionary<string, string>>()).AddIfAbsent(section, new Dictionary<string, string>(configDictionaryInner));
                                    }
                                }
                            }
                        }
                    }
                }
                callback.Invoke(new ConfigCallbackInfo(true, currentConfigSections, new List<ConfigEntry>(), new ConfigChanges()));
            }
        }

        /// <summary>
        /// Config-level overloads: the string forms wrap one name in ConfEntries or
        /// ZygoConfEntries, and every form ends in the ConfEntries private method.
        /// </summary>
        public void SubscribeConfChangesWithoutZygoEvents(ConfEntries confEntries, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(new List<ConfEntries> { confEntries }, callback, true);
        }

        public void SubscribeConfChangesWithoutZygoEvents(ConfEntries confEntries, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(new List<ConfEntries> { confEntries }, callback, fireCallbackInitially);
        }

        public void SubscribeConfChangesWithoutZygoEvents(IEnumerable<ConfEntries> confEntriesList, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(confEntriesList, callback, true);
        }

        public void SubscribeConfChangesWithoutZygoEvents(IEnumerable<ConfEntries> confEntriesList, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(confEntriesList, callback, fireCallbackInitially);
        }

        public void SubscribeConfChangesWithoutZygoEvents(string config, Action<ConfigCallbackInfo> callback)
        {
            var configNames = new List<string> { config };
            SubscribeChangesPrivate(new List<ConfEntries> { new ConfEntries(configNames) }, callback, true);
        }

        public void SubscribeConfChangesWithoutZygoEvents(string config, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            var configNames = new List<string> { config };
            SubscribeChangesPrivate(new List<ConfEntries> { new ConfEntries(configNames) }, callback, fireCallbackInitially);
        }

        public void SubscribeConfChanges(ZygoConfEntries zygoConf, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(new List<ZygoConfEntries> { zygoConf }, callback, true);
        }

        public void SubscribeConfChanges(ZygoConfEntries zygoConf, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(new List<ZygoConfEntries> { zygoConf }, callback, fireCallbackInitially);
        }

        public void SubscribeConfChanges(IEnumerable<ZygoConfEntries> configs, Action<ConfigCallbackInfo> callback)
        {
            SubscribeChangesPrivate(configs, callback, true);
        }

        public void SubscribeConfChanges(IEnumerable<ZygoConfEntries> configs, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            SubscribeChangesPrivate(configs, callback, fireCallbackInitially);

        }

        public void SubscribeConfChanges(string zygoId, string config, Action<ConfigCallbackInfo> callback)
        {
            var configNames = new List<string> { config };
            SubscribeChangesPrivate(new List<ZygoConfEntries> { new ZygoConfEntries(zygoId, configNames) }, callback, true);
        }

        public void SubscribConfChanges(string zygoId, string config, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            var configNames = new List<string> { config };
            SubscribeChangesPrivate(new List<ZygoConfEntries> { new ZygoConfEntries(zygoId, configNames) }, callback, fireCallbackInitially);
        }

        /// <summary>
        /// Registers config-level callbacks and any Zygo subscription under the subscription lock,
        /// then optionally calls the callback once with what is cached for those configs.
        /// </summary>
        private void SubscribeChangesPrivate(IEnumerable<ConfEntries> confEntriesList, Action<ConfigCallbackInfo> callback, bool fireCallbackInitially)
        {
            lock (_subscriptionsLock)
            {
                foreach (var confEntries in confEntriesList)
                {
                    if (callback != null)
                    {
                        foreach (var conf in confEntries.ConfList)
                        {
                            // Keyed by the name exactly as written in ConfList, without
                            // lowercasing.
                            _databaseConfSubscriptions.AddIfAbsent(conf, new List<Action<ConfigCallbackInfo>>()).Add(callback);
                        }
                    }

                    // The Zygo callback reloads every lowercased name in the entries, and later
                    // equal entries only join the existing settings.
                    if (confEntries is ZygoConfEntries zygoConfEntries)
                    {
                        if (_zygoClient == null) { throw new Exception("Unable to use ZygoConfigEntry when Zygo Connection is not enabled"); }

                        ConfSubscriptionSettings zygoSubscriptionSettings;
                        if (!_zygoConfSubscriptionSettings.TryGetValue(zygoConfEntries, out zygoSubscriptionSettings))
                        {
                            zygoSubscriptionSettings = new ConfSubscriptionSettings(zygoConfEntries, new Zygo.SubscriptionSettings("config", zygoConfEntries.ZygoIdLower, x =>
                            {
                                RefreshConfig(zygoConfEntries.ConfListLower, x);
                            }));
                            _zygoConfSubscriptionSettings.Add(zygoConfEntries, zygoSubscriptionSettings);
                            _zygoClient.Subscribe(zygoSubscriptionSettings.SubscriptionSettings);
                        }
                        else
                        {
                            zygoSubscriptionSettings.ConfigNames.Add(zygoConfEntries);
                        }
                    }
                }
            }

            // Configs not yet in the cache are left out of the snapshot, so a first subscription
            // before any read can deliver an empty dictionary.
            if (fireCallbackInitially && callback != null)
            {
                var currentConfigSections = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
                lock (_confCache)
                {
                    foreach (var confEntries in confEntriesList)
                    {
                        foreach (var conf in confEntries.ConfList)
                        {
                            if (_confCache.ContainsKey(conf.ToLower()))
                            {
                                currentConfigSections.AddIfAbsent(conf, _confCache[conf.ToLower()]);
                            }
                        }
                    }
                }
                callback.Invoke(new ConfigCallbackInfo(true, currentConfigSections, new List<ConfigEntry>(), new ConfigChanges()));
            }
        }

        /// <summary>
        /// Materializes the sequence once before the private method enumerates it inside the lock.
        /// </summary>
        public void UnsubscribeChanges(IEnumerable<ZygoConfigEntry> zygoConfigEntries, Action<ConfigCallbackInfo> callback)
        {
            UnsubscribeChangesPrivate(zygoConfigEntries.Select(x => x).ToList(), callback);
        }

        public void UnsubscribeChanges(ZygoConfigEntry zygoConfigEntry, Action<ConfigCallbackInfo> callback)
        {
            UnsubscribeChanges(new List<ZygoConfigEntry> { zygoConfigEntry }, callback);
        }

        /// <summary>
        /// Builds a ZygoSectionEntries with one config and one section, matching what the string
        /// form of SubscribeSectionChanges creates.
        /// </summary>
        public void UnsubscribeSectionChanges(string zygoId, string config, string section, Action<ConfigCallbackInfo> callback)
        {
            var configSections = new Dictionary<string, List<string>>();
            configSections.AddIfAbsent(config, new List<string>()).Add(section);

            UnsubscribeChangesPrivate(new List<SectionEntries> { new ZygoSectionEntries(zygoId, configSections) }, callback);
        }

        public void UnsubscribeSectionChanges(ZygoSectionEntries sectionEntries, Action<ConfigCallbackInfo> callback)
        {
            UnsubscribeChangesPrivate(new List<SectionEntries> { sectionEntries }, callback);
        }

        public void UnsubscribeSectionChanges(IEnumerable<SectionEntries> sectionEntries, Action<ConfigCallbackInfo> callback)
        {
            UnsubscribeChangesPrivate(sectionEntries, callback);
        }

        public void UnsubscribeConfChanges(string zygoId, string config, Action<ConfigCallbackInfo> callback)
        {
            UnsubscribeChangesPrivate(new List<ConfEntries> { new ZygoConfEntries(zygoId, new List<string> { config }) }, callback);
        }

        public void UnsubscribeConfChanges(ZygoConfEntries confEntries, Action<ConfigCallbackInfo> callback)
        {
            UnsubscribeChangesPrivate(new List<ConfEntries> { confEntries }, callback);
        }

        public void UnsubscribeConfChanges(IEnumerable<ConfEntries> confEntriesList, Action<ConfigCallbackInfo> callback)
        {
            UnsubscribeChangesPrivate(confEntriesList, callback);
        }

        /// <summary>
        /// Reverses the entry subscribe steps: the Zygo bookkeeping first, then one occurrence of
        /// the callback and one stored entry. With a null callback only the Zygo part runs, so keys
        /// created by a null-callback subscribe keep their config polled.
        /// </summary>
        private void UnsubscribeChangesPrivate(IEnumerable<ConfigEntry> configEntries, Action<ConfigCallbackInfo> callback)
        {
            lock (_subscriptionsLock)
            {
                foreach (var configEntry in configEntries)
                {
                    // The Zygo subscription is released only when this entry was in its list and
                    // was the last one; an entry that is not listed changes nothing.
                    if (configEntry is ZygoConfigEntry zygoConfigEntry &&
                        _zygoConfigKeySubscriptionSettings.TryGetValue(new ZygoConfigKey(zygoConfigEntry.ZygoConfigId, zygoConfigEntry.Config),
                           out var zygoSubscriptionSettings) &&
                        zygoSubscriptionSettings?.ConfigEntries.Remove(configEntry) == true &&
                        zygoSubscriptionSettings.ConfigEntries.Count == 0)
                    {
                        _zygoConfigKeySubscriptionSettings.Remove(new ZygoConfigKey(zygoConfigEntry.ZygoConfigId, zygoConfigEntry.Config));
                        _zygoClient?.Unsubscribe(zygoSubscriptionSettings.SubscriptionSettings);
                    }

                    // Rebuilt as a plain ConfigEntry from the string parts so List.Remove can
                    // match a plain copy stored by subscribe through ConfigEntry equality.
                    var plainConfigEntry = new ConfigEntry(configEntry.Config, configEntry.Section, configEntry.Key, configEntry.LogValue);

                    if (callback != null)
                    {
                        // List.Remove drops the first matching delegate, undoing one subscribe
                        // call; the key is removed only when its list empties, and after that this
                        // key no longer makes the timer poll its config.
                        if (_databaseConfigNameSubscriptions.TryGetValue(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, out var callbacks)
                            && callbacks != null && callbacks.Remove(callback) && callbacks.Count == 0)
                        {
                            _databaseConfigNameSubscriptions.Remove(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn);
                        }

                        // One stored entry is removed per call, mirroring the one added per
                        // subscribe; the triple is removed only once no entries remain.
                        if (_configEntries.TryGetValue(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, out var plainConfigEntries)
                            && plainConfigEntries != null && plainConfigEntries.Remove(plainConfigEntry) && plainConfigEntries.Count == 0)
                        {
                            _configEntries.Remove(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases the shared Zygo section subscription when its last equal entry leaves, then
        /// removes one occurrence of the callback per config and section.
        /// </summary>
        private void UnsubscribeChangesPrivate(IEnumerable<SectionEntries> sectionEntriesList, Action<ConfigCallbackInfo> callback)
        {
            lock (_subscriptionsLock)
            {
                foreach (var sectionEntries in sectionEntriesList)
                {
                    if (sectionEntries is ZygoSectionEntries zygoSectionEntries &&
                        _zygoSectionSubscriptionSettings.TryGetValue(zygoSectionEntries, out var zygoSubscriptionSettings) && zygoSubscriptionSettings != null &&
                        zygoSubscriptionSettings.Sections.Remove(zygoSectionEntries) && zygoSubscriptionSettings.Sections.Count == 0)
                    {
                        _zygoSectionSubscriptionSettings.Remove(zygoSectionEntries);
                        _zygoClient?.Unsubscribe(zygoSubscriptionSettings.SubscriptionSettings);
                    }
                    if (callback != null)
                    {
                        foreach (var configSection in sectionEntries.ConfigSections)
                        {
                            foreach (var section in configSection.Value)
                            {
                                // Pruning runs bottom-up: the section goes when its callback list
                                // empties, then the config when it has no sections left.
                                if (_databaseSectionNameSubscriptions.ContainsKey(configSection.Key) && _databaseSectionNameSubscriptions[configSection.Key].TryGetValue(section, out var callbacks)
                                    && callbacks != null && callbacks.Remove(callback) && callbacks.Count == 0)
                                {
                                    _databaseSectionNameSubscriptions[configSection.Key].Remove(section);
                                    if (_databaseSectionNameSubscriptions[configSection.Key].Count == 0)
                                    {
                                        _databaseSectionNameSubscriptions.Remove(configSection.Key);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases the shared Zygo config subscription when its last equal entry leaves, then
        /// removes one occurrence of the callback per config name, dropping the name when its list
        /// empties.
        /// </summary>
        private void UnsubscribeChangesPrivate(IEnumerable<ConfEntries> confEntriesList, Action<ConfigCallbackInfo> callback)
        {
            lock (_subscriptionsLock)
            {
                foreach (var confEntries in confEntriesList)
                {
                    if (confEntries is ZygoConfEntries zygoConfEntries &&
                        _zygoConfSubscriptionSettings.TryGetValue(zygoConfEntries, out var zygoSubscriptionSettings) && zygoSubscriptionSettings != null &&
                        zygoSubscriptionSettings.ConfigNames.Remove(zygoConfEntries) && zygoSubscriptionSettings.ConfigNames.Count == 0)
                    {
                        _zygoConfSubscriptionSettings.Remove(zygoConfEntries);
                        _zygoClient?.Unsubscribe(zygoSubscriptionSettings.SubscriptionSettings);
                    }
                    if (callback != null)
                    {
                        foreach (var conf in confEntries.ConfList)
                        {
                            if (_databaseConfSubscriptions.TryGetValue(conf, out var callbacks) && callbacks != null && callbacks.Remove(callback)
                                && callbacks.Count == 0)
                            {
                                _databaseConfSubscriptions.Remove(conf);
                            }
                        }
                    }
                }
            }
        }

        #region Get
        /// <summary>
        /// Every typed getter reads the string through GetString, which reloads the config from the
        /// database on each call, and leaves parsing and default handling to ParserUtilities.
        /// </summary>
        public bool? GetBool(ConfigEntry configEntry)
        {
            var storedValue = GetString(configEntry);
            return ParserUtilities.ParseStringToBoolNullable(storedValue);
        }

        /// <summary>
        /// The true passed here is LogValue, which only subscriptions use; plain reads ignore it.
        /// </summary>
        public bool? GetBool(string config, string section, string key)
        {
            return GetBool(new ConfigEntry(config, section, key, true));
        }

        public bool GetBool(string config, string section, string key, bool defaultValue)
        {
            return GetBool(new ConfigEntry(config, section, key, true), defaultValue);
        }

        public bool GetBool(ConfigEntry configEntry, bool defaultValue)
        {
            var storedValue = GetString(configEntry);
            return ParserUtilities.ParseStringToBool(storedValue, defaultValue);
        }

        public bool GetBoolRequired(string config, string section, string key, bool? defaultValue = null)
        {
            return GetBoolRequired(new ConfigEntry(config, section, key, true), defaultValue);
        }

        /// <summary>
        /// A value that is missing or fails to parse counts as absent: the default is returned if
        /// one was given, otherwise an Exception naming the entry is thrown. A missing key with
        /// defaultValue false returns false; with no default it throws.
        /// </summary>
        public bool GetBoolRequired(ConfigEntry configEntry, bool? defaultValue = null)
        {
            var storedValue = GetString(configEntry);
            var value = ParserUtilities.ParseStringToBoolNullable(storedValue);
            if (!value.HasValue)
            {
                if (defaultValue.HasValue)
                {
                    return defaultValue.Value;
                }
                throw new Exception($"Unable to find configuration {configEntry}");
            }
            return value.Value;
        }

        public int? GetInt(string config, string section, string key)
        {
            return GetInt(new ConfigEntry(config, section, key, true));
        }

        public int? GetInt(ConfigEntry configEntry)
        {
            var storedValue = GetString(configEntry);
            return ParserUtilities.ParseStringToIntNullable(storedValue);
        }

        /// <summary>
        /// Goes through the string overload of GetString, which builds the same ConfigEntry, so it
        /// matches the ConfigEntry overload.
        /// </summary>
        public int GetInt(string config, string section, string key, int defaultValue)
        {
            var storedValue = GetString(config, section, key);
            return ParserUtilities.ParseStringToInt(storedValue, defaultValue);
        }

        public int GetInt(ConfigEntry configEntry, int defaultValue)
        {
            var storedValue = GetString(configEntry);
            return ParserUtilities.ParseStringToInt(storedValue, defaultValue);
        }

        public int GetIntRequired(string config, string section, string key, int? defaultValue = null)
        {
            return GetIntRequired(new ConfigEntry(config, section, key, true), defaultValue);
        }

        public int GetIntRequired(ConfigEntry configEntry, int? defaultValue = null)
        {
            var storedValue = GetString(configEntry);
            var value = ParserUtilities.ParseStringToIntNullable(storedValue);
            if (!value.HasValue)
            {
                if (defaultValue.HasValue)
                {
                    return defaultValue.Value;
                }
                throw new Exception($"Unable to find configuration {configEntry}");
            }
            return value.Value;
        }

        public double? GetDouble(string config, string section, string key)
        {
            return GetDouble(new ConfigEntry(config, section, key, true));
        }

        public double? GetDouble(ConfigEntry configEntry)
        {
            var storedValue = GetString(configEntry);
            return ParserUtilities.ParseStringToDoubleNullable(storedValue);
        }

        public double GetDouble(string config, string section, string key, double defaultValue)
        {
            var storedValue = GetString(config, section, key);
            return ParserUtilities.ParseStringToDouble(storedValue, defaultValue);
        }

        public double GetDouble(ConfigEntry configEntry, double defaultValue)
        {
            var storedValue = GetString(configEntry);
            return ParserUtilities.ParseStringToDouble(storedValue, defaultValue);
        }

        public double GetDoubleRequired(string config, string section, string key, double? defaultValue = null)
        {
            return GetDoubleRequired(new ConfigEntry(config, section, key, true), defaultValue);
        }

        public double GetDoubleRequired(ConfigEntry configEntry, double? defaultValue = null)
        {
            var storedValue = GetString(configEntry);
            var value = ParserUtilities.ParseStringToDoubleNullable(storedValue);
            if (!value.HasValue)
            {
                if (defaultValue.HasValue)
                {
                    return defaultValue.Value;
                }
                throw new Exception($"Unable to find configuration {configEntry}");
            }
            return value.Value;
        }

        /// <summary>
        /// Returns one value per section of the config that defines the key, keyed by section name.
        /// Both names are lowercased to match the cache, and the config is reloaded first; if it
        /// has no rows or fails to load, the result is empty. For key 'Url' over sections eu{url=x}
        /// and us{port=1}, the result is {eu: x}.
        /// </summary>
        public Dictionary<string, string> GetSectionValues(string config, string key)
        {
            var configLower = config.ToLower();
            var keyLower = key.ToLower();
            var result = new Dictionary<string, string>();
            lock (_confCache)
            {
                var configDictionary = GetConfigSectionsPrivate(configLower);
                if (configDictionary.ContainsKey(configLower))
                {
                    foreach (var configSectionName in configDictionary[configLower])
                    {
                        if (configSectionName.Value.TryGetValue(keyLower, out var value))
                        {
                            result.Add(configSectionName.Key, value);
                        }
                    }
                }
            }

            return result;
        }

        public string GetString(string config, string section, string key)
        {
            return GetString(new ConfigEntry(config, section, key, true));
        }

        /// <summary>
        /// Wildcard entries are rejected because a single value must come from one concrete section
        /// and key.
        /// </summary>
        public string GetString(ConfigEntry configEntry)
        {
            if (configEntry.KeyColumn.Type == ConfigColumnType.Wildcard || configEntry.SectionColumn.Type == ConfigColumnType.Wildcard || configEntry.KeyColumn.Type == ConfigColumnType.Wildcard)
            {
                throw new Exception("Wildcards are not supported for this method");
            }
            lock (_confCache)
            {
                // Reloads the config, then walks config, section and key by lowercase name; a
                // stored NULL and any missing level both come back as null.
                return GetValueSafe(GetConfigSectionsPrivate(configEntry.Config), configEntry.ConfigLower, configEntry.SectionLower, configEntry.KeyLower);
            }
        }

        private Dictionary<string, Dictionary<string, Dictionary<string, string>>> GetConfigSectionsPrivate(string config)
        {
            return GetConfigSectionsPrivate(new List<string> { config });
        }

        /// <summary>
        /// Although it runs under the cache lock, each config is fetched from the database by
        /// RefreshConfig, which also replaces its cached copy and fires change callbacks. The
        /// returned dictionary holds that fresh data, and a config that fails to load contributes
        /// nothing.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, string>>> GetConfigSectionsPrivate(List<string> configs)
        {
            if (configs == null)
            {
                throw new ArgumentNullException(nameof(configs));
            }
            var result = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            foreach (var config in configs)
            {
                var configLower = config.ToLower();
                lock (_confCache)
                {
                    var configValues = RefreshConfig(configLower);
                    foreach (var configValue in configValues)
                    {
                        result.AddIfAbsent(configValue.Key, configValue.Value);
                    }
                }
            }

            return result;
        }

        public Dictionary<string, Dictionary<string, string>> GetConfigSections(string config)
        {

            return GetConfigSections(config, null);
        }

        /// <summary>
        /// keys filters the returned key/value pairs by lowercase comparison, and null (what the
        /// one-argument overload passes) keeps every key. Sections with no matching key still
        /// appear, empty. Indexing by config.ToLower() throws KeyNotFoundException when the config
        /// has no rows or fails to load.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> GetConfigSections(string config, params string[] keys)
        {

            var keySet = keys != null ? new HashSet<string>(keys.Select(x => x.ToLower())) : null;

            lock (_confCache)
            {
                return GetConfigSectionsPrivate(config)[config.ToLower()].ToDictionary(y => y.Key, y => y.Value.Where(z => keySet == null || keySet.Contains(z.Key)).ToDictionary(v => v.Key, v => v.Value));
            }
        }

        public string GetStringRequired(string config, string section, string key, string defaultvalue = null)
        {
            return GetStringRequired(new ConfigEntry(config, section, key, true), defaultvalue);
        }

        /// <summary>
        /// An empty stored value counts as missing, and an empty defaultvalue counts as no default,
        /// so both cases throw.
        /// </summary>
        public string GetStringRequired(ConfigEntry configEntry, string defaultvalue = null)
        {
            var value = GetString(configEntry);
            if (string.IsNullOrEmpty(value))
            {
                if (!string.IsNullOrEmpty(defaultvalue))
                {
                    return defaultvalue;
                }

                throw new Exception($"Unable to find configuration {configEntry}");
            }
            return value;
        }

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise the salt comes from the required
        /// EncryptionSalt entry, so a missing salt throws before any decryption is attempted.
        /// </summary>
        public string Decrypt(string encryptedText, string encryptionKey = null)
        {
            if (!string.IsNullOrEmpty(encryptedText))
            {
                //unencrypt data
                return DecryptWithSalt(encryptedText, GetStringRequired(ConfigEntries.Security.EncryptionSalt), encryptionKey);
            }
            return encryptedText;
        }

        /// <summary>
        /// Static, so callers holding their own salt can decrypt without an instance. A non-empty
        /// encryptionKey replaces EncryptIv as the third AESKeySet argument while EncryptKey stays
        /// the first. Unlike Decrypt, empty input throws ArgumentNullException.
        /// </summary>
        public static string DecryptWithSalt(string encryptedText, string salt, string encryptionKey = null)
        {
            if (salt == null) { throw new ArgumentNullException(nameof(salt)); }
            if (string.IsNullOrEmpty(encryptedText)) { throw new ArgumentNullException(nameof(encryptedText)); }
            //unencrypt data
            return CryptoCacher.JavaAes128Decrypt(new AESKeySet(EncryptKey, salt, string.IsNullOrEmpty(encryptionKey) ? EncryptIv : encryptionKey), encryptedText);
        }

        /// <summary>
        /// Has no empty-input shortcut; the plain text goes to EncryptWithSalt together with the
        /// salt read from the required EncryptionSalt entry.
        /// </summary>
        public string Encrypt(string plainText, string encryptionKey = null)
        {
            return EncryptWithSalt(plainText, GetStringRequired(ConfigEntries.Security.EncryptionSalt), encryptionKey);
        }

        /// <summary>
        /// Builds the same AESKeySet as DecryptWithSalt, so both directions must receive the same
        /// salt and encryptionKey for a value to round-trip.
        /// </summary>
        public static string EncryptWithSalt(string plainText, string salt, string encryptionKey = null)
        {
            if (salt == null) { throw new ArgumentNullException(nameof(salt)); }
            return CryptoCacher.JavaAes128Encrypt(new AESKeySet(EncryptKey, salt, string.IsNullOrEmpty(encryptionKey) ? EncryptIv : encryptionKey), plainText);
        }

        /// <summary>
        /// Shared by EncryptWithSalt and DecryptWithSalt; both directions must use the same values.
        /// </summary>
        private const string EncryptKey = "<ENCRYPTION_KEY>";
        private const string EncryptIv = "<ENCRYPTION_IV>";

        /// <summary>
        /// Returns null at the first missing level (config, section or key) instead of throwing.
        /// </summary>
        private static string GetValueSafe(Dictionary<string, Dictionary<string, Dictionary<string, string>>> configDictionary, string config, string section, string key)
        {
            if (!configDictionary.ContainsKey(config))
            {
                return null;
            }

            if (!configDictionary[config].TryGetValue(section, out var sectionDictionary))
            {
                return null;
            }

            if (!sectionDictionary.TryGetValue(key, out var value))
            {
                return null;
            }

            return value;
        }

        #endregion

        #region Insert or Update Configuration
        public void InsertOrUpdateConfiguration(ConfigEntry configEntry, string value)
        {
            InsertOrUpdateConfiguration(configEntry.Config, configEntry.Section, configEntry.Key, value);
        }

        /// <summary>
        /// Writes one row through the ins_upd_configuration stored procedure, with no parent
        /// section and a connection opened and disposed per call. The cache is not touched here,
        /// but every read reloads from the database, so the next read returns the new value and its
        /// refresh reports the change to subscribers.
        /// </summary>
        public void InsertOrUpdateConfiguration(string config, string section, string key, string value)
        {
            using (var conn = _database.GetSqlConnection())
            using (var command = new SqlCommand("ins_upd_configuration", conn)
            {
                CommandType = System.Data.CommandType.StoredProcedure
            })
            {
                command.Parameters.Add("conf_name", System.Data.SqlDbType.NVarChar).Value = config;
                command.Parameters.Add("section_name", System.Data.SqlDbType.NVarChar).Value = section;
                command.Parameters.Add("conf_key", System.Data.SqlDbType.NVarChar).Value = key;
                command.Parameters.Add("conf_value", System.Data.SqlDbType.NVarChar).Value = value;
                command.Parameters.Add("parent_section_name", System.Data.SqlDbType.NVarChar).Value = DBNull.Value;
                conn.Open();
                command.ExecuteNonQuery();
            }
        }
        #endregion

        /// <summary>
        /// Issues one sel_configuration call on its own connection per config. Section and key are
        /// lowercased, but the outer key is the config string as passed, so RefreshConfig's cache
        /// lookups match only when configs arrive lowercased. A config with no rows is absent from
        /// the result.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, string>>> GetConfiguration(IEnumerable<string> configs)
        {
            var result = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            foreach (var config in configs)
            {
                using (var conn = _database.GetSqlConnection())
                using (var command = new SqlCommand("sel_configuration", conn)
                {
                    CommandType = System.Data.CommandType.StoredProcedure
                })
                {
                    command.Parameters.AddWithValue("config_name", config);
                    conn.Open();
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Columns are read by position: 2 is the section, 3 the key, and 4
                                // the value, which may be NULL. Two rows whose keys differ only in
                                // case make Add throw, and RefreshConfig catches that.
                                var section = reader.GetString(2).ToLower();
                                var key = reader.GetString(3).ToLower();
                                var value = reader.IsDBNull(4) ? null : reader.GetString(4);

                                result
                                    .AddIfAbsent(config, () => new Dictionary<string, Dictionary<string, string>>())
                                    .AddIfAbsent(section, () => new Dictionary<string, string>())
                                    .Add(key, value);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Diffs old and new values for configs that were already cached and builds one
        /// ConfigCallbackInfo per callback to invoke. It runs inside RefreshConfig's cache lock and
        /// takes the subscription lock, so the tables stay fixed while callbacks are chosen;
        /// RefreshConfig invokes them after this returns.
        /// </summary>
        private Dictionary<Action<ConfigCallbackInfo>, ConfigCallbackInfo> GetChangeCallbacksAndLogChanges(IEnumerable<string> configs,
            IReadOnlyDictionary<string, Dictionary<string, Dictionary<string, string>>> existingConfiguration,
            IReadOnlyDictionary<string, Dictionary<string, Dictionary<string, string>>> newConfiguration,
            Zygo.ZygoData zygoData)
        {
            var result = new Dictionary<Action<ConfigCallbackInfo>, ConfigCallbackInfo>();

            lock (_subscriptionsLock)
            {

                // newConfigValues collects changed or removed values. newConfSectionNames lists
                // sections found only in the new data, newConfKeyNames lists existing sections
                // with at least one changed key, and newConfigNames lists sections found only in
                // the old data. The three lists feed ConfigSectionChange and select section and
                // config subscribers.
                var newConfigValues = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

                var newConfigNames = new Dictionary<string, System.Collections.Generic.List<string>>();
                var newConfSectionNames = new Dictionary<string, System.Collections.Generic.List<string>>();
                var newConfKeyNames = new Dictionary<string, System.Collections.Generic.List<string>>();

                var changes = new ConfigChanges();
                var changedConfigEntries = new System.Collections.Generic.List<ConfigEntry>();
                foreach (var configLower in configs)
                {
                    // First pass: walks the new data to find added sections and added or changed
                    // keys.
                    if (newConfiguration.ContainsKey(configLower.ToLower()) && newConfiguration[configLower.ToLower()] != null) // check for changes and new values
                    {
                        foreach (var sectionKvp in newConfiguration[configLower.ToLower()])
                        {
                            Dictionary<string, string> existingSectionDictionary = null;
                            if (existingConfiguration.ContainsKey(configLower.ToLower()) && existingConfiguration[configLower.ToLower()] != null && existingConfiguration[configLower.ToLower()].ContainsKey(sectionKvp.Key.ToLower()))
                            {
                                existingSectionDictionary = existingConfiguration[configLower.ToLower()][sectionKvp.Key.ToLower()];
                            }

                            // A section that was not cached before is compared against an empty
                            // dictionary, so every key in it counts as changed.
                            if (existingSectionDictionary == null)
                            {
                                var section = newConfSectionNames.AddIfAbsent(configLower.ToLower(), new List<string>());
                                if (!section.Contains(sectionKvp.Key.ToLower()))
                                {
                                    section.Add(sectionKvp.Key.ToLower());
                                }
                                existingSectionDictionary = new Dictionary<string, string>();
                            }

                            foreach (var keyValue in sectionKvp.Value)
                            {
                                var existingValue = existingSectionDictionary.ContainsKey(keyValue.Key.ToLower()) ? existingSectionDictionary[keyValue.Key.ToLower()] : null;
                                // A key counts as changed when it was absent, held null, or
                                // differs by ordinal string equality. A value that stays null is
                                // therefore reported as changed on every refresh.
                                if (existingValue == null || !existingValue.Equals(keyValue.Value))
                                {
                                    var configEntry = new ConfigEntry(configLower.ToLower(), sectionKvp.Key.ToLower(), keyValue.Key.ToLower(), true);
                                    // Only changes to registered keys are logged, and the values
                                    // are hidden if any registration disabled LogValue. With three
                                    // entries registered for a key and one of them not logging
                                    // values, the message reads 'has changed value' without the
                                    // old or new text.
                                    var currentConfigEntries = _configEntries.GetValues(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, true).SelectMany(x => x)
                                        .ToList();
                                    if (currentConfigEntries != null && currentConfigEntries.Any())
                                    {
                                        _logger.Info(currentConfigEntries.Any(x => !x.LogValue)
                                            ? $"{configEntry} has changed value"
                                            : $"{configEntry} has changed value from: {existingValue}, to: {keyValue.Value}");
                                    }

                                    newConfigValues.AddIfAbsent(configLower.ToLower(), new Dictionary<string, Dictionary<string, string>>())
                                        .AddIfAbsent(sectionKvp.Key.ToLower(), new Dictionary<string, string>())[keyValue.Key] = keyValue.Value;
                                    // Sections already recorded as new are not also listed among
                                    // sections with changed keys.
                                    if (!newConfSectionNames.ContainsKey(configLower.ToLower()) ||
                                        !newConfSectionNames[configLower.ToLower()].Contains(sectionKvp.Key.ToLower()))
                                    {
                                        var key = newConfKeyNames.AddIfAbsent(configLower.ToLower(), new List<string>());
                                        if (!key.Contains(sectionKvp.Key.ToLower()))
                                        {
                                            key.Add(sectionKvp.Key.ToLower());
                                        }
                                    }
                                    // Every changed key is collected whether or not it is
                                    // subscribed; keys nobody subscribed to simply find no
                                    // callbacks below.
                                    changedConfigEntries.Add(configEntry);
                                }
                            }
                        }
                    }

                    // Second pass: walks the old data to find removed sections and keys. A section
                    // missing from the new data goes into newConfigNames.
                    if (existingConfiguration.ContainsKey(configLower.ToLower()) && existingConfiguration[configLower.ToLower()] != null)
                    {
                        foreach (var sectionKvp in existingConfiguration[configLower.ToLower()])
                        {
                            Dictionary<string, string> existingSectionDictionary = null;
                            if (newConfiguration.ContainsKey(configLower) && newConfiguration[configLower] != null && newConfiguration[configLower].ContainsKey(sectionKvp.Key.ToLower()))
                            {
                                existingSectionDictionary = newConfiguration[configLower][sectionKvp.Key.ToLower()];
                            }

                            if (existingSectionDictionary == null)
                            {
                                var section = newConfigNames.AddIfAbsent(configLower.ToLower(), new List<string>());
                                if (!section.Contains(sectionKvp.Key.ToLower()))
                                {
                                    section.Add(sectionKvp.Key.ToLower());
                                }
                                existingSectionDictionary = new Dictionary<string, string>();
                            }

                            foreach (var keyValue in sectionKvp.Value)
                            {
                                var configEntry = new ConfigEntry(configLower, sectionKvp.Key, keyValue.Key, true);
                                // A removed key is logged, and its old value recorded, only when
                                // an entry is registered for it. Removed keys never join
                                // changedConfigEntries, so entry subscribers are not called for
                                // removals, and section or config subscribers hear of them only if
                                // the whole section vanished or another key in it changed.
                                if (!existingSectionDictionary.ContainsKey(keyValue.Key.ToLower()) && _configEntries.ContainsKey(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, true))
                                {
                                    _logger.Info($"{configEntry} has been removed");

                                    newConfigValues.AddIfAbsent(configLower, new Dictionary<string, Dictionary<string, string>>())
                                        .AddIfAbsent(sectionKvp.Key.ToLower(), new Dictionary<string, string>())[keyValue.Key.ToLower()] = keyValue.Value;
                                }
                            }
                        }
                    }

                    // One ConfigSectionChange per config is built from the three name
                    // dictionaries, which keep accumulating across configs in this loop.
                    changes.ConfigSections.Add(configLower, new ConfigSectionChange(newConfSectionNames, newConfKeyNames, newConfigNames));
                }

                // Merges every changed value a callback subscribes to into one dictionary per
                // callback. A callback subscribed to app/db/host and app/db/port, after host a→b
                // and port 1→2, gets {app:{db:{host:b, port:2}}}.
                var callbackConfigValues = new Dictionary<Action<ConfigCallbackInfo>, Dictionary<string, Dictionary<string, Dictionary<string, string>>>>();
                foreach (var configEntry in changedConfigEntries)
                {
                    // Entries whose new value is null are not merged here; their callbacks still
                    // get a ConfigCallbackInfo below.
                    if (!newConfigValues.TryGetValue(configEntry.ConfigLower, out var sectionValues) || sectionValues == null
                        || !sectionValues.TryGetValue(configEntry.SectionLower, out var keyValues) || keyValues == null
                        || !keyValues.TryGetValue(configEntry.KeyLower, out var changedValue) || changedValue == null) { continue; }

                    foreach (var callback in _databaseConfigNameSubscriptions.GetValues(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, true).SelectMany(x => x))
                    {
                        callbackConfigValues.AddIfAbsent(callback, new Dictionary<string, Dictionary<string, Dictionary<string, string>>>())
                            .AddIfAbsent(configEntry.ConfigLower, new Dictionary<string, Dictionary<string, string>>())
                            .AddIfAbsent(configEntry.SectionLower, new Dictionary<string, string>())
                            .AddIfAbsent(configEntry.KeyLower, changedValue);
                    }
                }

                // The first changed entry a callback matches creates its ConfigCallbackInfo, and
                // later matches only append to ChangedConfigEntries on that same object, so each
                // callback is invoked once per refresh. In the host/port example, the callback
                // gets one info holding both values and two changed entries.
                foreach (var configEntry in changedConfigEntries)
                {
                    var callbacks = _databaseConfigNameSubscriptions.GetValues(configEntry.ConfigColumn, configEntry.SectionColumn, configEntry.KeyColumn, true)
                        .SelectMany(x => x).ToList();
                    if (callbacks == null) { continue; }

                    var changedConfigEntryValue = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
                    if (newConfigValues.ContainsKey(configEntry.ConfigLower) && newConfigValues[configEntry.ConfigLower] != null && newConfigValues[configEntry.ConfigLower].ContainsKey(configEntry.SectionLower) && newConfigValues[configEntry.ConfigLower][configEntry.SectionLower] != null && newConfigValues[configEntry.ConfigLower][configEntry.SectionLower].ContainsKey(configEntry.KeyLower) && newConfigValues[configEntry.ConfigLower][configEntry.SectionLower][configEntry.KeyLower] != null)
                    {
                        changedConfigEntryValue
                        .AddIfAbsent(configEntry.ConfigLower, new Dictionary<string, Dictionary<string, string>>())
                        .AddIfAbsent(configEntry.SectionLower, new Dictionary<string, string>())
                        .AddIfAbsent(configEntry.KeyLower, newConfigValues[configEntry.ConfigLower][configEntry.SectionLower][configEntry.KeyLower]);

                    }

                    foreach (var callback in callbacks)
                    {
                        result.AddIfAbsent(callback, new ConfigCallbackInfo(false, callbackConfigValues.TryGetValue(callback, out var callbackValues) ? callbackValues : changedConfigEntryValue, changes, zygoData)).ChangedConfigEntries.Add(configEntry);
                    }
                }

                var confSections = new Dictionary<string, HashSet<string>>();

                newConfSectionNames.ToList().ForEach(x => confSections.AddIfAbsent(x.Key, new HashSet<string>()).UnionWith(x.Value));
                newConfKeyNames.ToList().ForEach(x => confSections.AddIfAbsent(x.Key, new HashSet<string>()).UnionWith(x.Value));
                newConfigNames.ToList().ForEach(x => confSections.AddIfAbsent(x.Key, new HashSet<string>()).UnionWith(x.Value));

                // Section subscribers of any new, changed or removed section, and config
                // subscribers of any config with such a section, receive the full newConfigValues.
                // AddIfAbsent keeps an entry-level info already in the result, so a callback is
                // never notified twice from one refresh.
                foreach (var confSection in confSections)
                {
                    List<Action<ConfigCallbackInfo>> callbacks;
                    foreach (var section in confSection.Value)
                    {
                        if (_databaseSectionNameSubscriptions.ContainsKey(confSection.Key) &&
                            _databaseSectionNameSubscriptions[confSection.Key].TryGetValue(section, out callbacks) &&
                            callbacks != null)
                        {
                            foreach (var callback in callbacks)
                            {
                                result.AddIfAbsent(callback, new ConfigCallbackInfo(false, newConfigValues, changes, zygoData));
                            }
                        }
                    }

                    if (_databaseConfSubscriptions.TryGetValue(confSection.Key, out callbacks))
                    {
                        foreach (var callback in callbacks)
                        {
                            result.AddIfAbsent(callback, new ConfigCallbackInfo(false, newConfigValues, changes, zygoData));
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// The public forms pass no Zygo data and use the string as the cache key exactly as given.
        /// </summary>
        public Dictionary<string, Dictionary<string, Dictionary<string, string>>> RefreshConfig(string config)
        {
            return RefreshConfig(new List<string> { config });
        }

        public Dictionary<string, Dictionary<string, Dictionary<string, string>>> RefreshConfig(List<string> configs)
        {
            return RefreshConfig(configs, null);
        }

        private Dictionary<string, Dictionary<string, Dictionary<string, string>>> RefreshConfig(string config, Zygo.ZygoData zyoData)
        {
            return RefreshConfig(new List<string> { config }, zyoData);
        }

        /// <summary>
        /// Loads the configs, diffs them against the cache, replaces the cached copies, then
        /// invokes callbacks after releasing its own cache lock and returns the fresh data. A
        /// config that was not cached has nothing to compare against, so its first load, or the
        /// first load after ClearCache, fires no callbacks.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, string>>> RefreshConfig(List<string> configs, Zygo.ZygoData zygoData)
        {
            try
            {
                var newConfiguration = GetConfiguration(configs);
                Dictionary<Action<ConfigCallbackInfo>, ConfigCallbackInfo> callbacks;
                lock (_confCache)
                {
                    var existingConfiguration = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
                    foreach (var configLower in configs)
                    {
                        if (_confCache.ContainsKey(configLower))
                        {
                            existingConfiguration.AddIfAbsent(configLower, _confCache[configLower]);
                        }
                    }

                    if (existingConfiguration.Count == 0)
                    {
                        callbacks = new Dictionary<Action<ConfigCallbackInfo>, ConfigCallbackInfo>();
                    }
                    else
                    {
                        // Only configs already cached are diffed; other configs in the same call
                        // go into the cache without notifications.
                        var intersectingConfigNames = configs.Where(config => existingConfiguration.ContainsKey(config)).ToList();
                        callbacks = GetChangeCallbacksAndLogChanges(intersectingConfigNames, existingConfiguration, newConfiguration, zygoData);
                    }

                    // A config whose load returned no rows is absent from newConfiguration, so
                    // this loop does not update its cache entry.
                    foreach (var configLower in configs)
                    {
                        if (newConfiguration.ContainsKey(configLower))
                        {
                            if (_confCache.ContainsKey(configLower))
                            {
                                _confCache[configLower] = newConfiguration[configLower];
                            }
                            else
                            {
                                _confCache.Add(configLower, newConfiguration[configLower]);
                            }
                        }
                    }
                }

                // Each callback runs in its own try, so a failure neither stops the others nor
                // undoes the refresh; the cache already holds the new values at this point.
                foreach (var callback in callbacks)
                {
                    try
                    {
                        callback.Key.Invoke(callback.Value);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "Failed to handle callback for changed value in config " + string.Join(", ", configs));
                    }
                }

                return newConfiguration;
            }
            catch (Exception ex)
            {
                // Any failure while loading or diffing drops the named configs from the cache and
                // returns an empty result, so the read that triggered it gets null. The next read
                // loads from scratch and, with nothing cached, fires no callbacks.
                _logger.Error(ex, "Failed to get config for " + string.Join(", ", configs));
                lock (_confCache)
                {
                    foreach (var configLower in configs)
                    {
                        _confCache.Remove(configLower);
                    }
                }
                return new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            }
        }

        /// <summary>
        /// Forces the next read of every config to reload from the database; that reload fires no
        /// change callbacks because nothing cached remains to compare.
        /// </summary>
        public void ClearCache()
        {
            lock (_confCache)
            {
                _confCache.Clear();
            }
        }

        /// <summary>
        /// Removes a single config, lowercased to match how reads store it; a null name throws
        /// ArgumentNullException.
        /// </summary>
        public void ClearCache(string configName)
        {
            if (configName == null) throw new ArgumentNullException(nameof(configName));
            var configLower = configName.ToLower();
            lock (_confCache)
            {
                _confCache.Remove(configLower);
            }
        }
    }
}
