using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data {
	/// <summary>
	/// Holds the notifiers a feature declares: for each identifier, the event states it waits
	/// for and how long (in seconds). An activated notifier is announced by NotifierActivated.
	/// </summary>
	public class EventStateManager<TIdentifier, TEvent> {
		private readonly Dictionary<TIdentifier, KeyValuePair<int, TEvent[]>> notifiers = new Dictionary<TIdentifier, KeyValuePair<int, TEvent[]>>();

		public event EventStateNotifierEventHandler<TIdentifier, TEvent> NotifierActivated;

		public void RegisterNotifier(TIdentifier identifier, int timeout, TEvent[] events) {
			lock (notifiers)
				notifiers[identifier] = new KeyValuePair<int, TEvent[]>(timeout, events);
		}
	}
}
