/*
 * Reads a key with one lookup and returns the given fallback instead of throwing when the key is
 * absent; nothing is added to the dictionary.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.Extensions
{
    public static class DictionaryExtensions
    {
        public static TValue GetOrFallback<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue fallback)
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : fallback;
        }
    }
}
