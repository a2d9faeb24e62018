/*
 * Declares the handler signature for events carrying EventStateNotifierEventArgs with identifier
 * and event types.
 */
#region

using System.Collections.Concurrent;

#endregion

namespace Brivevan.Cs.Lib.Data {
    public delegate void EventStateNotifierEventHandler<TIdentifier, TEvent>(object sender, EventStateNotifierEventArgs<TIdentifier, TEvent> e);
}
