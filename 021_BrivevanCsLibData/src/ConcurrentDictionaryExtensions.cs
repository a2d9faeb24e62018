/*
 * Adds a TryRemove overload for callers that only need to know whether the key was removed,
 * discarding the removed value.
 */
namespace Brivevan.Cs.Lib.Data
{
    using System.Collections.Concurrent;

    public static class ConcurrentDictionaryExtensions
    {
        public static bool TryRemove<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> self, TKey key)
        {
            bool result;
            TValue value;
            result = self.TryRemove(key, out value);
            return result;
        }
    }
}
