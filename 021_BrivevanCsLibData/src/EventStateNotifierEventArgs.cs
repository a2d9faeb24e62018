/*
 * Event data whose only content is the EventStateNotifier passed to the constructor, exposed as a
 * readonly field.
 */
namespace Brivevan.Cs.Lib.Data
{
    using System;
    using System.Collections.Concurrent;

    public class EventStateNotifierEventArgs<TIdentifier, TEvent> : EventArgs
    {
        public readonly EventStateNotifier<TIdentifier, TEvent> Notifier;

        public EventStateNotifierEventArgs(EventStateNotifier<TIdentifier, TEvent> notifier)
        {
            Notifier = notifier;
        }
    }
}
