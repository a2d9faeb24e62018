/*
 * Combines the states of its providers into one result and reports only real changes of that
 * result. The constructor subscribes to every provider's ProviderStateChanged and computes the
 * starting result without raising anything. Each provider change re-reads all providers, and
 * Dispose detaches the handlers and raises Disposed.
 */
using System;

namespace Brivevan.Cs.Lib.Data {
	/// <summary>
	/// Watches a set of event state providers and sums their states up in EventStateResult:
	/// StateReached once every provider has reached it, StateNotReached as soon as one fails,
	/// Waiting otherwise.
	/// </summary>
	public class EventStateNotifier<TIdentifier, TEvent> : IDisposable {
		public readonly TIdentifier Identifier;
		public readonly IEventStateProvider<TEvent>[] Providers;
		private EventManagerState result;
		private bool disposed;

		public event EventHandler EventStateResultChanged;
		public event EventHandler Disposed;

		public EventStateNotifier(TIdentifier identifier, params IEventStateProvider<TEvent>[] providers) {
			Identifier = identifier;
			Providers = providers;
			foreach (IEventStateProvider<TEvent> provider in providers)
				provider.ProviderStateChanged += Provider_ProviderStateChanged;
			// A listener attached after construction should read EventStateResult first, since
			// only later changes raise EventStateResultChanged.
			result = Evaluate();
		}

		public EventManagerState EventStateResult { get { return result; } }

		/// <summary>
		/// With no providers the result is StateReached. A provider that is StateNotReached wins
		/// even after earlier Waiting ones: for [Waiting, StateNotReached] the result is
		/// StateNotReached, and for [StateReached, Waiting] it is Waiting.
		/// </summary>
		private EventManagerState Evaluate() {
			EventManagerState state = EventManagerState.StateReached;
			foreach (IEventStateProvider<TEvent> provider in Providers) {
				if (provider.ProviderState == EventManagerState.StateNotReached)
					return EventManagerState.StateNotReached;
				if (provider.ProviderState == EventManagerState.Waiting)
					state = EventManagerState.Waiting;
			}
			return state;
		}

		private void Provider_ProviderStateChanged(object sender, EventArgs e) {
			EventManagerState state = Evaluate();
			// A provider change that leaves the combined state as it was raises no event.
			if (state == result) return;
			result = state;
			EventStateResultChanged?.Invoke(this, EventArgs.Empty);
		}

		public void Dispose() {
			// A second call returns here, so Disposed is raised at most once.
			if (disposed) return;
			disposed = true;
			foreach (IEventStateProvider<TEvent> provider in Providers)
				provider.ProviderStateChanged -= Provider_ProviderStateChanged;
			Disposed?.Invoke(this, EventArgs.Empty);
		}
	}
}
