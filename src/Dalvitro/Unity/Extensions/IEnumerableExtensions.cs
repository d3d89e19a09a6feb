/*
 * Sequence helpers: ForEach applies an action to every item and passes the same sequence on, and
 * PickRandom chooses one element with Unity's random generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace Dalvitro.Unity.Extensions
{
    public static class IEnumerableExtensions
    {
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            foreach (var item in enumerable)
            {
                action(item);
            }

            return enumerable;
        }

        public static T PickRandom<T>(this IEnumerable<T> enumerable)
        {
            // Lists are indexed directly; any other sequence is copied once into an array.
            var list = enumerable as IList<T> ?? enumerable.ToArray();
            if (list.Count == 0) return default(T);
            // Range(int, int) excludes the maximum, so three items give index 0, 1 or 2.
            var index = UnityEngine.Random.Range(0, list.Count);

            return list[index];
        }
    }
}
