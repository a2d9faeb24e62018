/*
 * Keeps three tables, each guarded by locking the table itself: triggers by identifier, handlers
 * by identifier, and the ordered list of pairs. Register subscribes the manager to a trigger's
 * Trigger event. When the trigger fires, trigger_Trigger walks a copy of the pairs and looks each
 * handler up by identifier at that moment, so a pair naming an unregistered handler does nothing.
 * Each change raises its Changed event after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Cs.Lib.Data
{
    /// <summary>
    /// Binds event triggers (key presses, form loads ...) to intent handlers (focus, scroll ...):
    /// when a trigger fires, every handler bound to it runs. Items register themselves as triggers,
    /// handlers or both; bindings are kept by identifier, so they may be set before the items
    /// register, and are stored as "trigger=handler" pairs separated by ';'.
    /// </summary>
    public class IntentManager
    {
        private readonly Dictionary<string, IIntentTrigger> triggers = new Dictionary<string, IIntentTrigger>();
        private readonly Dictionary<string, IIntentHandler> handlers = new Dictionary<string, IIntentHandler>();
        private readonly List<TriggerHandlerPair> pairs = new List<TriggerHandlerPair>();

        public event EventHandler TriggersChanged;
        public event EventHandler HandlersChanged;
        public event EventHandler PairsChanged;

        /// <summary>A binding of a trigger to a handler, by identifier.</summary>
        public class TriggerHandlerPair
        {
            private readonly IntentManager manager;
            public readonly string Trigger;
            public readonly string Handler;

            internal TriggerHandlerPair(IntentManager manager, string trigger, string handler)
            {
                this.manager = manager;
                Trigger = trigger;
                Handler = handler;
            }

            public override string ToString()
            {
                return manager.Describe(Trigger, true) + " -> " + manager.Describe(Handler, false);
            }
        }

        public IEnumerable<IIntentTrigger> Triggers
        {
            // Returns a copy, so callers can enumerate it while other threads register items.
            get { lock (triggers) return new List<IIntentTrigger>(triggers.Values); }
        }

        public IEnumerable<IIntentHandler> Handlers
        {
            get { lock (handlers) return new List<IIntentHandler>(handlers.Values); }
        }

        public List<TriggerHandlerPair> Pairs
        {
            get { lock (pairs) return new List<TriggerHandlerPair>(pairs); }
        }

        /// <summary>Registers an item as trigger, handler or both, after its interfaces.</summary>
        public void Register(IIntentItem item)
        {
            IIntentTrigger trigger = item as IIntentTrigger;
            if (trigger != null)
            {
                // A later item with the same identifier replaces the earlier one in the lookup
                // table.
                lock (triggers) triggers[trigger.Identifier] = trigger;
                trigger.Trigger += trigger_Trigger;
                OnChanged(TriggersChanged);
            }
            IIntentHandler handler = item as IIntentHandler;
            if (handler != null)
            {
                lock (handlers) handlers[handler.Identifier] = handler;
                OnChanged(HandlersChanged);
            }
        }

        public void AddBinding(string trigger, string handler)
        {
            lock (pairs)
            {
                // Pairs are compared by ordinal string equality. A pair that already exists is
                // ignored and raises no PairsChanged.
                if (pairs.Exists(p => p.Trigger == trigger && p.Handler == handler))
                    return;
                pairs.Add(new TriggerHandlerPair(this, trigger, handler));
            }
            OnChanged(PairsChanged);
        }

        public void RemoveBinding(string trigger, string handler)
        {
            int removed;
            lock (pairs)
            {
                // Removes every matching pair. PairsChanged is raised only if at least one pair
                // went.
                removed = pairs.RemoveAll(p => p.Trigger == trigger && p.Handler == handler);
            }
            if (removed > 0)
                OnChanged(PairsChanged);
        }

        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            // Works on a copy, in binding order: pairs (F1, focus) and (F2, scroll) give
            // "F1=focus;F2=scroll". The text reads back the same only if no identifier contains
            // ';' and no trigger contains '='.
            foreach (TriggerHandlerPair pair in Pairs)
            {
                if (sb.Length > 0) sb.Append(';');
                sb.Append(pair.Trigger).Append('=').Append(pair.Handler);
            }
            return sb.ToString();
        }

        /// <summary>Replaces all bindings with the stored ones; malformed entries are skipped.</summary>
        public void Deserialize(string value)
        {
            lock (pairs)
            {
                // Clearing and refilling under one lock means readers of Pairs see the old list or
                // the new one, never a half-built one. Null or empty text removes every binding.
                pairs.Clear();
                foreach (string entry in (value ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = entry.IndexOf('=');
                    // Both sides must be non-empty, so "F1=" and "=focus" are skipped. The split
                    // is at the first '=', so "F1=a=b" binds F1 to "a=b". Unlike AddBinding,
                    // repeated entries are kept twice.
                    if (eq > 0 && eq < entry.Length - 1)
                        pairs.Add(new TriggerHandlerPair(this, entry.Substring(0, eq), entry.Substring(eq + 1)));
                }
            }
            OnChanged(PairsChanged);
        }

        private void trigger_Trigger(object sender, EventArgs e)
        {
            // Only a sender that is itself a trigger is matched. Its identifier selects the pairs.
            IIntentTrigger trigger = sender as IIntentTrigger;
            if (trigger == null)
                return;
            // Iterating a copy lets a handler add or remove bindings during the loop. Handlers run
            // in binding order, outside any lock, with the trigger's own sender and arguments.
            foreach (TriggerHandlerPair pair in Pairs)
            {
                IIntentHandler handler;
                if (pair.Trigger != trigger.Identifier)
                    continue;
                lock (handlers)
                    handlers.TryGetValue(pair.Handler, out handler);
                if (handler != null)
                    handler.Handle(sender, e);
            }
        }

        private string Describe(string identifier, bool trigger)
        {
            IIntentItem item = null;
            if (trigger)
            {
                IIntentTrigger t;
                lock (triggers) if (triggers.TryGetValue(identifier, out t)) item = t;
            }
            else
            {
                IIntentHandler h;
                lock (handlers) if (handlers.TryGetValue(identifier, out h)) item = h;
            }
            // Falls back to the raw identifier when the item is not registered or has no
            // description.
            return item != null && item.Description != null ? item.Description : identifier;
        }

        private void OnChanged(EventHandler handler)
        {
            // The event's value is passed in as a parameter, so the null check and the call use
            // the same delegate.
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
