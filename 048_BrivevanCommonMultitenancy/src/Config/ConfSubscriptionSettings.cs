/*
 * Pairs one SubscriptionSettings instance with a set of ZygoConfEntries, seeded with the entry
 * passed to the constructor.
 */
using System.Collections.Generic;
using Brivevan.Common.Multitenancy.Zygo;

namespace Brivevan.Common.Multitenancy.Config
{
    internal class ConfSubscriptionSettings
    {
        public readonly SubscriptionSettings SubscriptionSettings;
        /// <summary>
        /// Being a HashSet, an entry that is already present is kept only once.
        /// </summary>
        public readonly HashSet<ZygoConfEntries> ConfigNames = new HashSet<ZygoConfEntries>();

        public ConfSubscriptionSettings(ZygoConfEntries zygoConf, SubscriptionSettings subscriptionSettings)
        {
            ConfigNames.Add(zygoConf);
            SubscriptionSettings = subscriptionSettings;
        }
    }
}
