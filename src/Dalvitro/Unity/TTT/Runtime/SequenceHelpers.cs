using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The sequence helpers: ForEach runs an action on each item
    /// and PickRandom picks one item at random.
    /// </summary>
    public static class SequenceHelpers
    {
        public static IEnumerable<T> ForEach<T>(IEnumerable<T> items, Action<T> action)
        {
            return items.ForEach(action);
        }

        public static T PickRandom<T>(IEnumerable<T> items)
        {
            return items.PickRandom();
        }
    }
}
