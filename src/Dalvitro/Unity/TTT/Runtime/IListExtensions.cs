using System;
using System.Collections.Generic;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class IListExtensions
	{
		private static readonly System.Random pickRandom = new System.Random();

		/// <summary>
		/// Add a range of elements to a list.
		/// </summary>
		/// <param name="ilist">Ilist.</param>
		/// <param name="objectList">Object list.</param>
		public static IList<T> AddRange<T>(this IList<T> ilist, IEnumerable<T> objectList)
		{
			foreach (var obj in objectList)
				ilist.Add(obj);

			return ilist;
		}

		public static float GetMax<T>(this IList<T> ilist, Func<T,float> getProp)
		{
			// The running maximum starts at zero, so an empty list, or one whose values are all
			// negative, gives 0.
			float highest = 0;

			foreach (var entry in ilist)
			{
				var current = getProp(entry);
				if (current > highest)
					highest = current;
			}

			return highest;

		}

		/// <summary>
		/// Each item is placed at a random free slot, found by retrying until an unused index comes
		/// up; retries grow as the array fills.
		/// </summary>
		public static IEnumerable<T> Shuffle<T>(this IList<T> ilist)
		{
			var check = new bool[ilist.Count];
			var list = new T[ilist.Count];
			var rand = pickRandom;

			foreach (var obj in ilist)
			{
				int temp;
				do
				{
					temp = rand.Next(0, ilist.Count);
				} while (check[temp]);

				check[temp] = true;
				list[temp] = obj;
			}

			return list;
		}

		public static T PickRandom<T>(this IList<T> ilist)
		{
			if (ilist.Count == 0)
				return default(T);

			// A single shared System.Random is used across calls; an empty list gives the default value
			// of T.
			var rand = pickRandom;
			var temp = rand.Next(ilist.Count);
			return ilist[temp];
		}

	}
}
