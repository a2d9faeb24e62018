using System.Collections.Generic;
using Brivevan.Common.Multitenancy.Zygo;

namespace Brivevan.Common.Multitenancy.Config
{
    /// <summary>
    /// What a config subscriber is told: the current values (config, section, key, all lower
    /// case), which subscribed entries changed, the per-config section changes, and the Zygo
    /// notification that caused the refresh, if any. IsInitial marks the call made at subscribe
    /// time.
    /// </summary>
    public class ConfigCallbackInfo
    {
        public readonly bool IsInitial;
        public readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> ConfigSections;
        public readonly List<ConfigEntry> ChangedConfigEntries;
        public readonly ConfigChanges Changes;
        public readonly ZygoData ZygoData;

        public ConfigCallbackInfo(bool isInitial, Dictionary<string, Dictionary<string, Dictionary<string, string>>> configSections, List<ConfigEntry> changedConfigEntries, ConfigChanges changes)
        {
            IsInitial = isInitial;
            ConfigSections = configSections;
            ChangedConfigEntries = changedConfigEntries;
            Changes = changes;
        }

        public ConfigCallbackInfo(bool isInitial, Dictionary<string, Dictionary<string, Dictionary<string, string>>> configSections, ConfigChanges changes, ZygoData zygoData)
            : this(isInitial, configSections, new List<ConfigEntry>(), changes)
        {
            ZygoData = zygoData;
        }
    }

    /// <summary>
    /// The section changes of one refresh, per config name.
    /// </summary>
    public class ConfigChanges
    {
        public readonly Dictionary<string, ConfigSectionChange> ConfigSections = new Dictionary<string, ConfigSectionChange>();
    }
}
