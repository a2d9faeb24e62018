/*
 * Extension methods raise an event only when a handler is attached, passing EventArgs.Empty when
 * no arguments are given; the non-generic overload delegates to the generic one.
 */
namespace Brivevan.Common.Utilities.Event
{
    using System;

    /// <summary>
    /// Common utilities for operations on event handlers.
    /// </summary>
    public static class EventHandlerUtilities
    {
        public static void FireEventSafe<T>(this EventHandler<T> eventHandler, object sender, T eventArgs = null)
            where T : EventArgs
        {
            eventHandler?.Invoke(sender, eventArgs ?? (T)(object)EventArgs.Empty);
        }

        public static void FireEventSafe(this EventHandler eventHandler, object sender, EventArgs eventArgs = null)
        {
            if (eventHandler == null)
            {
                return;
            }

            // With T as EventArgs itself, the generic overload's empty-args cast always succeeds.
            var untypedHandler = new EventHandler<EventArgs>(eventHandler.Invoke);
            untypedHandler.FireEventSafe(sender, eventArgs);
        }
    }
}
