/*
 * Extends the generic event interface with channel handling. It adds a channel by address, port,
 * priority, weight and name, handles a terminated channel by ID, and exposes the set of active
 * channels with a signal for count changes.
 */
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using System.Threading;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public interface ICtiEventInterface<TEventType, TBwEventPackage> : IEventInterface<TEventType, TBwEventPackage>
    {
        bool AddChannel(string ctiAddress, int ctiPort, int priority, int weight, string channelName);
        void ProcessTerminatedChannel(string channelId);
        HashSet<string> ActiveChannels { get; }
        /// <summary>
        /// An AutoResetEvent releases one waiter per Set and then resets itself.
        /// </summary>
        AutoResetEvent ActiveChannelCountChangedSignal { get; }
    }
}
