/*
 * Checks whether a lookup exists for a channel, optionally returning it, and triggers it.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch {
    public interface ICallerLookup {
        bool HasLookup(ChannelData channel);

        bool HasLookup(out LookupData lookup, ChannelData channel);

        void ClickLookup(ChannelData channel);
    }
}
