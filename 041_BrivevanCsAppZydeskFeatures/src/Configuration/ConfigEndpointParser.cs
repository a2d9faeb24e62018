namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    /// <summary>
    /// The endpoint statements for the program's ConfigEndpoint ids, which are stored as their
    /// numbers.
    /// </summary>
    public class ConfigEndpointParser : Brivevan.Cs.Mod.ZydeskUser.ConfigEndpointParser<ConfigEndpoint>
    {
        protected override int ParseToInt(ConfigEndpoint t)
        {
            return (int)t;
        }

        protected override ConfigEndpoint ParseToT(int i)
        {
            return (ConfigEndpoint)i;
        }
    }
}
