/*
 * Implements the config entry handler interface without doing anything. Load returns false with an
 * empty value, Save and InvalidateConfig are empty, and the MiscData given to the constructor is
 * not stored.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Misc
{
    public class MiscLocalConfigEntryHandler : IConfigEntryHandler<string, ConfigIDs>
    {
        public MiscLocalConfigEntryHandler(MiscData miscData)
        {
        }

        #region IConfigEntryHandler<string,ConfigIDs> Members

        public bool Load(string ownerId, int authlevel, ConfigIDs configId, out string value)
        {
            value = "";
            return false;
        }

        public void Save(string ownerId, int authlevel, ConfigIDs configId, string value, bool authLevelChanged)
        {
        }

        public void InvalidateConfig(string ownerId, int authlevel)
        {
        }

        #endregion
    }
}
