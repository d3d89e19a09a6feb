using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     Extensions for <see cref="System.Collections.Generic.IEnumerable{T}" />
    /// </summary>
    public static class WIF
    {
        /// <summary>
        ///     Execute an action on every item of the linq expression return
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="action">The action.</param>
        /// <returns>Same "items"</returns>
        public static IEnumerable<T> AB<T>(this IEnumerable<T> items, Action<T> action)
        {
            // Runs over the whole sequence before returning the same instance, so a deferred query
            // runs again when the caller enumerates the result.
            foreach (var obj in items)
                action.Invoke(obj);
            return items;
        }
    }
}
