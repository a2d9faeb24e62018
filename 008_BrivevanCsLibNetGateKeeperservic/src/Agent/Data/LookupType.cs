/*
 * Kinds of lookup numbered 0 to 5; the upper-case names are aliases that reuse the same five
 * values.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public enum LookupType
    {
        Unknown = 0,
        Dde = 1,
        Dll = 2,
        Command = 3,
        Url = 4,
        Zendesk = 5,
        DDE_BASED_LOOKUP = Dde,
        DLL_BASED_LOOKUP = Dll,
        CMD_BASED_LOOKUP = Command,
        URL_BASED_LOOKUP = Url,
        ZENDESK_LOOKUP = Zendesk
    }
}
