/*
 * Adds selective forwarding to IBwForwarding2: reading the service or one criteria by its
 * criteriaName string, and setting the default number and active flag either for the whole service
 * or for one named criteria.
 */
using System;
using Brivevan.Cs.Mod.Presence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwForwarding3 : IBwForwarding2, IBwForwarding
    {
        Presence.BroadWorksPresence.CallForwardingSelective GetCallForwardingSelective(string userId);

        Presence.BroadWorksPresence.CallForwardingSelectiveCriteria GetCallForwardingSelectiveCriteria(string userId, string criteriaName);

        bool SetCallForwardingSelectiveService(string userId, string defaultNumber, bool active);

        bool SetCallForwardingSelectiveCriteria(string userId, string defaultNumber, bool active, string criteriaName);
    }
}
