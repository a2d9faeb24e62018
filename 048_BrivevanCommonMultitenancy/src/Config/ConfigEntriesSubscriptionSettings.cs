/*
 * Pairs one SubscriptionSettings instance with a set of ConfigEntry values, seeded with the entry
 * passed to the constructor.
 */
using System.Collections.Generic;
using Brivevan.Common.Multitenancy.Zygo;

namespace Brivevan.Common.Multitenancy.Config
{
    internal class ConfigEntriesSubscriptionSettings
    {
        public readonly SubscriptionSettings SubscriptionSettings;
        /// <summary>
        /// Being a HashSet, an equal entry that is added again is kept only once.
        /// </summary>
        public readonly HashSet<ConfigEntry> ConfigEntries = new HashSet<ConfigEntry>();

        public ConfigEntriesSubscriptionSettings(ConfigEntry configEntry, SubscriptionSettings subscriptionSettings)
        {
            ConfigEntries.Add(configEntry);
            SubscriptionSettings = subscriptionSettings;
        }
    }
}
