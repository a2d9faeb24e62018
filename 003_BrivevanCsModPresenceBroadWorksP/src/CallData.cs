using System;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    /// <summary>
    /// The calls of one user, as the proxy's GetCalls and the presence feed report them.
    /// </summary>
    [Serializable]
    public class CallData
    {
        public CallEntry[] CallEntries { get; set; }
        public int SequenceNumber { get; set; }
    }
}
