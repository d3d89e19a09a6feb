using System.Collections.Generic;
using System;

namespace Lanrimex.Core.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Convenience method for performing an action for each item in a collection.
        /// </summary>
        /// <typeparam name="T">The type of the items the collection.</typeparam>
        /// <param name="enumerable">The collection to select values from.</param>
        /// <param name="action">The action to perform for each item in the collection.</param>
        /// <returns>The provided collection.</returns>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            // This runs at once, not lazily. The same sequence is returned, so a deferred query
            // runs again if the caller enumerates the result. A null sequence throws here.
            foreach (var item in enumerable)
            {
                action(item);
            }

            return enumerable;
        }
    }
}
