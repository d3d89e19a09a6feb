/*
 * Sequence helpers: AndDo runs an action on every item at once and returns the same sequence, and
 * GetRandom picks one item at random using Unity's random generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class EnumerableExtensions
    {
	    public static IEnumerable<T> AndDo<T>(this IEnumerable<T> source, Action<T> doThis)
	    {
		    foreach (var sourceItem in source)
			    doThis(sourceItem);
		    return source;
	    }

	    public static T GetRandom<T>(this IEnumerable<T> source)
        {
            // A source that is already a list is indexed directly; any other sequence is copied to
            // an array first, and an empty one gives the default value of T.
            var item = source as IList<T> ?? source.ToArray();

            if (item.Count == 0) return default(T);

            var index = UnityEngine.Random.Range(0, item.Count);

            return item[index];
        }
    }
}
