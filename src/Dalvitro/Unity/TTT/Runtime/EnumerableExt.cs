/*
 * Calls an action on each item of a sequence in order, as a static helper.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class EnumerableExt
	{
		public static void ForEach<T>(IEnumerable<T> source, Action<T> action)
		{
			foreach (T item in source)
			{
				action(item);
			}
		}
	}
}
