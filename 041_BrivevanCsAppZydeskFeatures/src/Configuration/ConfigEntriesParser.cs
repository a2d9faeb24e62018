using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    /// <summary>
    /// The config entry statements for ZyDesk's own setting keys: a key is stored as the number of
    /// its ConfigIDs member.
    /// </summary>
    public class ConfigEntriesParser : ConfigEntriesParser<ConfigIDs>
    {
        protected override int ToInt(ConfigIDs u)
        {
            return (int)u;
        }

        protected override ConfigIDs ToU(int i)
        {
            return (ConfigIDs)i;
        }
    }
}
