/*
 * Pairs one SubscriptionSettings with a set of ZygoSectionEntries, starting with one entry. The
 * set removes duplicates using ZygoSectionEntries equality, which ignores case in the zygo id and
 * the sections.
 */
using System.Collections.Generic;
using Brivevan.Common.Multitenancy.Zygo;

namespace Brivevan.Common.Multitenancy.Config
{
    internal class SectionSubscriptionSettings
    {
        public readonly SubscriptionSettings SubscriptionSettings;
        public readonly HashSet<ZygoSectionEntries> Sections = new HashSet<ZygoSectionEntries>();

        public SectionSubscriptionSettings(ZygoSectionEntries zygoSection, SubscriptionSettings subscriptionSettings)
        {
            Sections.Add(zygoSection);
            SubscriptionSettings = subscriptionSettings;
        }
    }
}
