/*
 * Adds a zygo config id to ConfigEntry. All three constructors end up in the first one, which
 * passes the config, section column, key and log flag to the base.
 */
namespace Brivevan.Common.Multitenancy.Config
{
    public class ZygoConfigEntry : ConfigEntry
    {
        public readonly string ZygoConfigId;

        public ZygoConfigEntry(string config, ConfigColumn section, string key, string zygoConfigId, bool logValue = true)
            : base(config, section, key, logValue)
        {
            ZygoConfigId = zygoConfigId;
        }
        /// <summary>
        /// The section name is wrapped in a new ConfigColumn.
        /// </summary>
        public ZygoConfigEntry(string config, string section, string key, string zygoConfigId, bool logValue = true)
            : this(config, new ConfigColumn(section), key, zygoConfigId, logValue)
        {

        }
        /// <summary>
        /// Copies every base field from an existing entry, including its LogValue.
        /// </summary>
        public ZygoConfigEntry(ConfigEntry configEntry, string zygoConfigId)
            : this(configEntry.Config, configEntry.SectionColumn, configEntry.Key, zygoConfigId, configEntry.LogValue)
        {
        }
    }
}
