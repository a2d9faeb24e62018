/*
 * Generic event-source contract exposing an event queue, a subscriber, a reinit signal and Start
 * and Stop.
 */
using System;
using Brivevan.Cs.Lib.Data;
using System.Threading;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public interface IEventInterface<TEventType, TBwEventPackage>
    {
        SafeEventQueue<TEventType> EventQueue { get; }
        BaseEventSubscriber<TBwEventPackage> SubscriptionInterface { get; }
        /// <summary>
        /// An AutoResetEvent releases one waiter per Set.
        /// </summary>
        AutoResetEvent ReinitServerSignal { get; }
        void Stop();
        Boolean Start();
    }
}
