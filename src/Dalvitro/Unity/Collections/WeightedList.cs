/*
 * Returns items at random in proportion to integer weights. Each WeightedList fixes a picker at
 * construction: a lone item is returned directly, while lists go through Inner, which sums the
 * weights and walks a running total.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.Collections
{
	public class Weighted<T>
	{
		public T Item { get; private set; }

		public int Weight { get; private set; }

		public Weighted(int weight, T item)
		{
			Weight = weight;
			Item = item;
		}
	}

	public class WeightedList<T>
	{
		private class Inner
		{
			private readonly IList<Weighted<T>> list;

			private float totalWeight;

			public int Count { get; private set; }

			public Inner(IList<Weighted<T>> items)
			{
				if (items.Count == 0)
				{
					throw new ArgumentException("Empty list. WeightedList requires the list contain at least one item.");
				}
				list = new List<Weighted<T>>();
				AddItemsToList(items);
			}

			/// <summary>
			/// The first item seeds totalWeight; the rest are added on top.
			/// </summary>
			public Inner(Weighted<T> first, IEnumerable<Weighted<T>> items)
			{
				list = new List<Weighted<T>>();
				list.Add(first);
				totalWeight = first.Weight;
				AddItemsToList(items);
			}

			public T GetRandom()
			{
				// Weights 1 and 3 give a total of 4; a draw of 2.5 passes the running sum 1 and
				// stops at 4, returning the second item. The final line returns the first item
				// when no running sum reaches the draw.
				float num = UnityEngine.Random.Range(0f, totalWeight);
				int num2 = 0;
				foreach (Weighted<T> item in list)
				{
					num2 += item.Weight;
					if (num <= (float)num2)
					{
						return item.Item;
					}
				}
				return list[0].Item;
			}

			private void AddItemsToList(IEnumerable<Weighted<T>> list)
			{
				foreach (Weighted<T> item in list)
				{
					totalWeight += (float)item.Weight;
					this.list.Add(item);
				}
				Count = this.list.Count;
			}
		}

		private readonly Func<T> getItem;

		public int Count { get; private set; }

		public WeightedList(T single)
		{
			getItem = () => single;
			Count = 1;
		}

		public WeightedList(Weighted<T> single)
		{
			getItem = () => single.Item;
			Count = 1;
		}

		public WeightedList(Weighted<T> first, params Weighted<T>[] list)
		{
			Inner inner = new Inner(first, list);
			getItem = inner.GetRandom;
			Count = inner.Count;
		}

		public WeightedList(IList<Weighted<T>> list)
		{
			// A null or empty list leaves Count at zero and sets no picker.
			if (list == null || list.Count == 0)
			{
				return;
			}
			if (list.Count == 1)
			{
				getItem = () => list[0].Item;
				Count = 1;
				return;
			}
			Inner inner = new Inner(list);
			getItem = inner.GetRandom;
			Count = inner.Count;
		}

		public T GetRandom()
		{
			return getItem();
		}
	}
}
