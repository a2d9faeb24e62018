using System;
using System.Collections.Generic;

namespace Brivevan.Common.Utilities.Threading
{
    /// <summary>
    /// Runs work for the same key one call at a time, in registration order. Different keys run
    /// concurrently.
    /// </summary>
    public class KeySynchronizedThreadDispatcher<T>
    {
        private readonly Dictionary<T, SingleKeySynchronizer> _singleKeySynchronizers = new Dictionary<T, SingleKeySynchronizer>();

        public void ExecuteAction(T key, Action action)
        {
            // May block until the previous caller for the same key has unregistered.
            var settings = RegisterKeyDispatching(key);
            try
            {
                action();
            }
            finally
            {
                // Runs even when the action throws, so the next waiter for this key is always
                // released.
                UnregisterKeyDispatching(key, settings);
            }
        }

        public TVal ExecuteFunc<TVal>(T key, Func<TVal> func)
        {
            var settings = RegisterKeyDispatching(key);
            try
            {
                return func();
            }
            finally
            {
                UnregisterKeyDispatching(key, settings);
            }
        }

        private DispatchingSettings RegisterKeyDispatching(T key)
        {
            // The first caller for a key creates the synchronizer and has nobody to wait for.
            var neverBlocked = false;
            SingleKeySynchronizer singleKeySynchronizer;
            lock (_singleKeySynchronizers)
            {
                if (!_singleKeySynchronizers.TryGetValue(key, out singleKeySynchronizer))
                {
                    singleKeySynchronizer = new SingleKeySynchronizer();
                    _singleKeySynchronizers.Add(key, singleKeySynchronizer);
                    neverBlocked = true;
                }
            }

            // Called outside the dictionary lock, so a caller waiting on one key does not hold up
            // other keys.
            var handle = neverBlocked
                ? singleKeySynchronizer.RegisterDispatchWithoutBlocking()
                : singleKeySynchronizer.RegisterDispatch();

            return new DispatchingSettings(handle, singleKeySynchronizer);
        }

        /// <summary>
        /// Hier wird nicht die Dispatching-Registrierung gelöscht, weil das erst
        /// passieren soll, wenn nach Abarbeitung des letzten Requests keine neuen
        /// Requests mehr hinzugekommen sind.
        /// 
        /// Sobald sich aber die letzte Requests verabschiedet, kommt die Dispatching-
        /// Registrierung im SingleKeySynchronizer weg. Eingehende Requests danach
        /// holen sich eine nichtblockierende Sperre ohne eine gemeinsame Blockierung
        /// zu riskieren.
        /// </summary>
        private void UnregisterKeyDispatching(T key, DispatchingSettings settings)
        {
            lock (_singleKeySynchronizers)
            {
                // Done under the dictionary lock so a new caller cannot obtain a synchronizer that
                // is being removed. After the last caller leaves, the next one starts a fresh
                // chain without blocking.
                if (settings.SingleKeySynchronizer.UnregisterDispatch(settings.Handle))
                {
                    _singleKeySynchronizers.Remove(key);
                }
            }
        }
    }
}
