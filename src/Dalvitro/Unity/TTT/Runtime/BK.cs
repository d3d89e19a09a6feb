using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The sequence helpers under the names their callers use: AB runs an action on each item
    /// and BB picks one item at random.
    /// </summary>
    public static class BK
    {
        public static IEnumerable<T> AB<T>(IEnumerable<T> items, Action<T> action)
        {
            return items.ForEach(action);
        }

        public static T BB<T>(IEnumerable<T> items)
        {
            return items.PickRandom();
        }
    }
}
