/*
 * Holds three string-to-list maps for added, updated and removed items; only this assembly can
 * build instances.
 */
using System.Collections.Generic;

namespace Brivevan.Common.Multitenancy.Config
{
    public class ConfigSectionChange
    {
        public readonly Dictionary<string, List<string>> Added;
        public readonly Dictionary<string, List<string>> Updated;
        public readonly Dictionary<string, List<string>> Removed;

        internal ConfigSectionChange(
            Dictionary<string, List<string>> added,
            Dictionary<string, List<string>> updated,
            Dictionary<string, List<string>> removed)
        {
            // The dictionaries are stored by reference, so later changes to them show here.
            Added = added;
            Updated = updated;
            Removed = removed;
        }
    }
}
