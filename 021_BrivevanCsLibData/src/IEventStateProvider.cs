/*
 * Contract for a source that exposes its event ID, EventManagerState and description, and raises
 * an event when its state changes.
 */
using System;

namespace Brivevan.Cs.Lib.Data {
	public interface IEventStateProvider<TEvent> {
		event EventHandler ProviderStateChanged;
		TEvent EventId { get; }
		EventManagerState ProviderState { get; }
		string StateDesctription { get; }
	}
}
