/*
 * List helpers sharing one static System.Random between Randomise and SelectRandom, plus appending
 * a range and finding the largest projected float; only AddRange changes the list it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Random = System.Random;

namespace Dalvitro.Unity.Extensions
{
    public static class IListExtensions
    {
        private static readonly Random SharedRandom = new Random();

        public static IList<T> AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                list.Add(item);
            }

            return list;
        }

        public static float MaxFloat<T>(this IList<T> list, Func<T, float> func)
        {
            // Starting at zero means an empty list returns 0, and so do all-negative values:
            // projections -3 and -1 give 0, not -1.
            var maxValue = 0f;
            foreach (var item in list)
            {
                var p = func(item);
                if (p > maxValue)
                {
                    maxValue = p;
                }
            }

            return maxValue;
        }

        public static IEnumerable<T> Randomise<T>(this IList<T> list)
        {
            // Each item claims a random free slot, retrying indices already taken, so the output
            // is a fresh shuffled array and the input keeps its order.
            var selected = new bool[list.Count];
            var newList = new T[list.Count];
            var random = SharedRandom;
            
            foreach (var item in list)
            {
                int index;
                do
                {
                    index = random.Next(0, list.Count);
                } while (selected[index]);

                selected[index] = true;
                newList[index] = item;
            }

            return newList;
        }

        public static T SelectRandom<T>(this IList<T> list)
        {
            // An empty list returns default(T), such as null for reference types.
            if (list.Count == 0) return default(T);

            // Uses one shared generator, so quick repeated calls still give varied picks.
            var rand = SharedRandom;
            var v = rand.Next(list.Count);

            return list[v];
        }
    }
}
