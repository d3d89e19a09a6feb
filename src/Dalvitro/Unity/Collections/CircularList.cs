/*
 * Keeps the latest values in a fixed-size ring: Add writes at index and wraps it to zero,
 * headIndex marks the last write, and count keeps growing past capacity.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.Collections
{
	public class CircularList<T>
	{
		private readonly T[] array;

		private int index;

		private int headIndex;

		private int count;

		public CircularList(int length)
		{
			array = new T[length];
			count = 0;
			headIndex = 0;
			index = 0;
		}

		public void Add(T value)
		{
			count++;
			headIndex = index;
			array[index++] = value;
			if (index >= array.Length)
			{
				index = 0;
			}
		}

		public void Clear()
		{
			System.Array.Clear(array, 0, array.Length);
			count = 0;
			headIndex = 0;
			index = 0;
		}

		public IList<T> ToList()
		{
			if (count == 0)
			{
				return new List<T>();
			}
			// After wrapping, the oldest item sits at index. Length 4 after six adds holds
			// [5,6,3,4] with index 2, so the two copies give 3,4,5,6.
			if (count > array.Length)
			{
				int num = array.Length;
				T[] result = new T[num];
				int num2 = index;
				int num3 = 0;
				int num4 = 0;
				int num5 = num - index;
				int length = num - index;
				int length2 = index;
				System.Array.Copy(array, num2, result, num4, length);
				System.Array.Copy(array, num3, result, num5, length2);
				return result.ToList();
			}
			// Not yet wrapped, so items 0 through headIndex are already in order.
			int num6 = headIndex + 1;
			T[] array2 = new T[num6];
			System.Array.Copy(array, array2, num6);
			return array2.ToList();
		}
	}
}
