using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivevan.Cs.Lib.Data {
	/// <summary>
	/// Asks its providers for a key, one after the other, and hands the first answer on. Providers
	/// whose id is not in the given order (caches added later) are asked first, then those in the
	/// order, then the external Zap provider. With CacheEnabled a result is reused for the same key
	/// until CacheExpires has passed.
	/// </summary>
	public abstract class DataProvider<TId, TKey, TResult> {
		public delegate void RequestResultHandler(TResult result);
		public delegate void ResultHandler(object sender, ResultEventArgs e);

		public class ResultEventArgs : EventArgs {
			public TResult Result { get; private set; }
			public ResultEventArgs(TResult result) { Result = result; }
		}

		/// <summary>
		/// Raised with every result before it goes to the caller's callback.
		/// </summary>
		public event ResultHandler BeforeResultCallback;

		public virtual bool CacheEnabled { get { return false; } }
		public virtual TimeSpan CacheExpires { get { return TimeSpan.Zero; } }

		private readonly RequestResultHandler resultHandler;
		private readonly TId[] order;
		private readonly List<KeyValuePair<TId, IDataProvider<TKey, TResult>>> providers = new List<KeyValuePair<TId, IDataProvider<TKey, TResult>>>();
		private IDataProvider<TKey, TResult> externalZap;
		private readonly Dictionary<TKey, KeyValuePair<DateTime, TResult>> cache = new Dictionary<TKey, KeyValuePair<DateTime, TResult>>();

		protected DataProvider(RequestResultHandler resultHandler, TId[] order) {
			this.resultHandler = resultHandler;
			this.order = order;
		}

		public void AddProvider(TId id, IDataProvider<TKey, TResult> provider) {
			lock (providers) {
				providers.Add(new KeyValuePair<TId, IDataProvider<TKey, TResult>>(id, provider));
			}
		}

		public void AddExternalZapProvider(TId id, IDataProvider<TKey, TResult> provider) {
			externalZap = provider;
		}

		/// <summary>
		/// Looks the key up on a pool thread and calls callback with the result.
		/// </summary>
		public void BeginRequest(TKey key, Action<TResult> callback) {
			ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(state => callback(Request(key))));
		}

		private TResult Request(TKey key) {
			TResult result = default(TResult);
			bool cached = false;
			if (CacheEnabled) {
				lock (cache) {
					KeyValuePair<DateTime, TResult> entry;
					if (cache.TryGetValue(key, out entry) && DateTime.Now - entry.Key < CacheExpires) {
						result = entry.Value;
						cached = true;
					}
				}
			}
			if (!cached) {
				foreach (IDataProvider<TKey, TResult> provider in Sequence()) {
					if (!provider.Enabled) {
						continue;
					}
					TResult answer;
					bool found = provider.RequestInformation(key, out answer);
					if (answer != null) {
						result = answer;
					}
					if (found) {
						break;
					}
				}
				if (CacheEnabled) {
					lock (cache) {
						cache[key] = new KeyValuePair<DateTime, TResult>(DateTime.Now, result);
					}
				}
			}
			resultHandler?.Invoke(result);
			BeforeResultCallback?.Invoke(this, new ResultEventArgs(result));
			return result;
		}

		private List<IDataProvider<TKey, TResult>> Sequence() {
			List<IDataProvider<TKey, TResult>> sequence = new List<IDataProvider<TKey, TResult>>();
			lock (providers) {
				foreach (KeyValuePair<TId, IDataProvider<TKey, TResult>> p in providers) {
					if (Array.IndexOf(order, p.Key) < 0) {
						sequence.Add(p.Value);
					}
				}
				foreach (TId id in order) {
					foreach (KeyValuePair<TId, IDataProvider<TKey, TResult>> p in providers) {
						if (p.Key.Equals(id)) {
							sequence.Add(p.Value);
						}
					}
				}
			}
			if (externalZap != null) {
				sequence.Add(externalZap);
			}
			return sequence;
		}
	}
}
